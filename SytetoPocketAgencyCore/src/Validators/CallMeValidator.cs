/*
 * Checks a call-back request for a name and a valid mobile number, reporting both failures
 * together in one AggregateException.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class CallMeValidator : IValidator<CallMeRequest>
    {
        public void Validate(CallMeRequest entity)
        {
            if (entity == null) throw new ArgumentNullException();

            IList<Exception> exceptions = new List<Exception>();

            // Only null or empty is rejected, so a name of spaces passes.
            if (string.IsNullOrEmpty(entity.Name))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "NameEmpty"));
            }

            // An empty number adds only MobileNumberEmpty and skips the format check.
            if (MobileNumber.IsNullOrEmpty(entity.MobileNumber))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "MobileNumberEmpty"));
            }
            else if (MobileNumber.IsInvalid(entity.MobileNumber))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "MobileNumber"));
            }

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
