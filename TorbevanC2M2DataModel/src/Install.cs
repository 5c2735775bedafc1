/*
 * Aggregates an installation's address, id, debts, optional contract end date, suspension status,
 * rural and bill-by-email flags, and an AggregateException held in ServiceDeniedReason.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class Install
    {
        public Address Address { get; set; }

        public string Id { get; set; }

        public Debt[] Debts { get; set; }

        public DateTime? DateEndContract { get; set; }

        public SuspensionStatus SuspensionStatus { get; set; }

        public AggregateException ServiceDeniedReason { get; set; }

        public bool IsRural { get; set; }

        public bool BillByEmailStatus { get; set; }
    }
}
