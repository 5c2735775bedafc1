/*
 * Estimates from typed power text parsed with pt-BR rules: "60,5" gives 60.5, while "1.000" fails
 * under NumberStyles.Float and leaves Power null, so Simulate then throws.
 */
using System;
using System.Globalization;

namespace Syteto.PocketAgency.Contract.Models
{
    public class CandlePowerCalculation : Calculation
    {
        public float? Power { get; set; }

        public CandlePowerCalculation(string power, string hoursPerDay, string daysPerMonth) : base(hoursPerDay, daysPerMonth)
        {
            Power = null;
            float convert = 0.0f;
            if (Single.TryParse(power, NumberStyles.Float, (new CultureInfo("pt-BR")).NumberFormat, out convert))
                Power = convert;
        }

        public override string Simulate()
        {
            return Simulate(Power.Value, HoursPerDay.Value, DaysPerMonth.Value);
        }
    }
}
