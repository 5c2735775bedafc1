/*
 * Flattened debt view that Debt.ToDebtInfo fills; Protocol and LatestDebit are marked Obsolete,
 * and Period holds the date that LatestDebit carries as text.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class DebtInfo
    {
        [Obsolete]
        public string Protocol { get; set; }

        [Obsolete]
        public string LatestDebit { get; set; }

        public DateTime Period { get; set; }

        public DateTime Validity { get; set; }

        public float Value { get; set; }

        public int Consumption { get; set; }

        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }
    }
}
