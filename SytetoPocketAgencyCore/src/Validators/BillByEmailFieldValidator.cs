/*
 * Checks that a bill-by-email request carries a confirmation code of exactly six ASCII letters or
 * digits, throwing one AggregateException otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class BillByEmailFieldValidator : IValidator<BillByEmailRequest>
    {
        public void Validate(BillByEmailRequest entity)
        {
            if (entity == null)
                throw new ArgumentNullException();

            IList<Exception> exceptions = new List<Exception>();

            // The whitespace test on its own already covers null and empty, so all three report
            // ConfirmationCodeEmpty.
            if (string.IsNullOrEmpty(entity.BillByMailConfirmationCode) || string.IsNullOrWhiteSpace(entity.BillByMailConfirmationCode))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "ConfirmationCodeEmpty"));
            }
            else if (!Regex.IsMatch(entity.BillByMailConfirmationCode, @"^[a-zA-Z0-9]{6,6}$"))
            {
                // For example, "AB12C" (five characters) or "AB-12C" gives
                // ConfirmationCodeInvalid, while "AB12C9" passes.
                exceptions.Add(new ArgumentException("Argument is invalid.", "ConfirmationCodeInvalid"));
            }

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
