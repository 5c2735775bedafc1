/*
 * Shared base check for calculations. It returns the errors for days per month and hours per day
 * instead of throwing them, so that subclasses can append their own errors and throw once.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Core.Validators
{
    public class CalculationValidator
    {
        public IList<Exception> Validate(Calculation entity)
        {
            if (entity == null)
                throw new ArgumentNullException();

            IList<Exception> exceptions = new List<Exception>();

            // Days must be above 0 and at most 31: 0 or 32 gives DaysPerMonthInvalid, and a
            // missing value gives DaysPerMonthEmpty.
            if (!entity.DaysPerMonth.HasValue)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "DaysPerMonthEmpty"));
            }
            else if (entity.DaysPerMonth <= 0 || entity.DaysPerMonth > 31)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "DaysPerMonthInvalid"));
            }

            // Hours must be above 0 and at most 24, so 25 gives HoursPerDayInvalid.
            if (!entity.HoursPerDay.HasValue)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "HoursPerDayEmpty"));
            }
            else if (entity.HoursPerDay <= 0 || entity.HoursPerDay > 24)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "HoursPerDayInvalid"));
            }

            return exceptions;
        }
    }
}
