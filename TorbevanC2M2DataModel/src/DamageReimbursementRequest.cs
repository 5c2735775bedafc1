/*
 * Carries customer and install ids, the Equipment with free-text brand, model and usage time, the
 * occurrence time, a repaired flag, the cause, extra info and a phone number.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class DamageReimbursementRequest
    {
        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }

        public Equipment Equipment { get; set; }

        public string EquipmentBrand { get; set; }

        public string EquipmentModel { get; set; }

        /// <summary>
        /// Usage time is free text, not a number or a TimeSpan.
        /// </summary>
        public string EquipmentUsageTime { get; set; }

        public DateTime OccurrenceDateTime { get; set; }

        public bool EquipmentWasRepaired { get; set; }

        public string AdditionalInfo { get; set; }

        public string DamageCause { get; set; }

        public string PhoneNumber { get; set; }
    }
}
