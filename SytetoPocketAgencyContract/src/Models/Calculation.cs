/*
 * Base for consumption estimates: it parses hours per day and days per month, leaving either null
 * when its text is not an integer.
 */
using System;

namespace Syteto.PocketAgency.Contract.Models
{
    public abstract class Calculation
    {
        public int? HoursPerDay { get; set; }
        public int? DaysPerMonth { get; set; }

        public Calculation()
        {
            HoursPerDay = null;
            DaysPerMonth = null;
        }

        public Calculation(string hoursPerDay, string daysPerMonth) : this()
        {
            int converted = -1;
            if (Int32.TryParse(hoursPerDay, out converted))
                HoursPerDay = converted;

            if (Int32.TryParse(daysPerMonth, out converted))
                DaysPerMonth = converted;
        }

        /// <summary>
        /// Example: 60, 5 and 30 give 9000 ÷ 1000 = "9"; the result string uses the current
        /// culture's number format.
        /// </summary>
        protected static string Simulate(float power, int hours, int days)
        {
            return (((power * hours) * days) / 1000f).ToString();
        }

        /// <summary>
        /// Overrides read the nullable counts through .Value, which throws
        /// InvalidOperationException when a parse failed.
        /// </summary>
        public abstract string Simulate();

    }
}
