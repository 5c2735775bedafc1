/*
 * Extends the shared day and hour checks with a test that the power value is present and positive,
 * throwing all the collected errors together.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Validators;

namespace Syteto.PocketAgency.Core.Validators
{
    public class CandlePowerCalculationValidator : CalculationValidator, IValidator<CandlePowerCalculation>
    {
        public void Validate(CandlePowerCalculation entity)
        {
            if(entity == null)
                throw new ArgumentNullException();

            var exceptions = new List<Exception>();

            // Base errors come first, so 40 days with power 0 gives DaysPerMonthInvalid then
            // CandlePowerInvalid.
            exceptions.AddRange(base.Validate(entity));

            if(!entity.Power.HasValue)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CandlePowerEmpty"));
            }
            else if(entity.Power.Value <= 0)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "CandlePowerInvalid"));
            }

            if(exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }		
    }
}
