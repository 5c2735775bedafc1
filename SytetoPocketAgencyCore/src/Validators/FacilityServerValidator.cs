/*
 * Fails with an AggregateException wrapping an InstallationNumber argument error when no
 * installation is given; any non-null installation passes without its fields being inspected.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class FacilityServerValidator : IValidator<Install>
    {
        public void Validate(Install entity)
        {
            IList<Exception> exceptions = new List<Exception>();

            if (entity == null)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "InstallationNumber"));
            }

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
