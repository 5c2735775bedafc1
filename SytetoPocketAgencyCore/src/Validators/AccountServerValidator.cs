/*
 * Fails with an AggregateException wrapping a CustomerNumber argument error when the account is
 * null, as when no server account was obtained; any non-null account passes without its fields
 * being inspected.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    class AccountServerValidator : IValidator<Account>
    {
        public void Validate(Account entity)
        {
            IList<Exception> exceptions = new List<Exception>();

            if (entity == null)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CustomerNumber"));
            }

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
