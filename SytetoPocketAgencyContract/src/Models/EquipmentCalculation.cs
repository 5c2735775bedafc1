/*
 * Estimates for a known equipment item: Simulate uses Equipment.CandlePower.Value as the power, so
 * Equipment must be set and both parsed counts must be present, or the call throws.
 */
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Models
{
    public class EquipmentCalculation : Calculation
    {
        public Equipment Equipment { get; set; }

        public EquipmentCalculation(Equipment equipment, string hoursPerDay, string daysPerMonth) : base(hoursPerDay, daysPerMonth)
        {
            Equipment = equipment;
        }

        public override string Simulate()
        {
            return Simulate(Equipment.CandlePower.Value, HoursPerDay.Value, DaysPerMonth.Value);
        }
    }
}
