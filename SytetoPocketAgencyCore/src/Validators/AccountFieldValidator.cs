/*
 * Checks an account's customer number, CPF/CNPJ, mobile number and, if present, email, gathering
 * every failure into one AggregateException; SaveAccountAsync runs it before any provider call.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class AccountFieldValidator : IValidator<Account>
    {
        public void Validate(Account entity)
        {
            // A null account throws directly, not wrapped in the aggregate.
            if (entity == null)
                throw new ArgumentNullException();

            IList<Exception> exceptions = new List<Exception>();

            // Here both identifiers are required, and each field adds at most one error, with the
            // empty key taking priority over the format key.
            if (string.IsNullOrEmpty(entity.CustomerId))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CustomerNumberEmpty"));
            }
            else if (CustomerNumber.IsNullOrInvalid(entity.CustomerId))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CustomerNumber"));
            }

            if (string.IsNullOrEmpty(entity.CpfCnpj))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CpfCnpjEmpty"));
            }
            else if (CpfCnpj.IsNullOrInvalid(entity.CpfCnpj))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CpfCnpj"));
            }

            if (MobileNumber.IsNullOrEmpty(entity.MobileNumber))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "MobileNumberEmpty"));
            }
            else if (MobileNumber.IsInvalid(entity.MobileNumber))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "MobileNumber"));
            }

            // Email is optional: an empty one adds nothing and only a present value is
            // format-checked.
            if (!Email.IsNullOrEmpty(entity.Email) && !Email.IsValid(entity.Email))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "EmailInvalid"));
            }

            // An empty CustomerId and a bad mobile number give two inner exceptions,
            // CustomerNumberEmpty then MobileNumber, in check order.
            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
