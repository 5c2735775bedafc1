/*
 * Debt holds one bill's validity, value, period, consumption, identifiers and optional payment
 * date; ToDebtInfo projects it to a DebtInfo.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class Debt
    {
        public DateTime Validity { get; set; }

        public float Value { get; set; }

        public DateTime Period { get; set; }

        public int Consumption { get; set; }

        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }

        public string BillId { get; set; }

        public DateTime? PaymentDate { get; set; }

        /// <summary>
        /// Copies consumption, validity, value and period and adds the given protocol; CustomerId,
        /// InstallNumber, BillId and PaymentDate are not copied, so DebtInfo's CustomerId and
        /// InstallNumber stay null.
        /// </summary>
        public DebtInfo ToDebtInfo(string protocol = null)
        {
            // The "/" in the format is the current culture's date separator, so the LatestDebit
            // text depends on the thread culture.
            return new DebtInfo
            {
                Consumption = Consumption,
                Protocol = protocol,
                Validity = Validity,
                Value = Value,
                LatestDebit = Period.ToString("dd/MM/yyyy"),
                Period = Period
            };
        }
    }
}
