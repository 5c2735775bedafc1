/*
 * Identifies a debit by IdDebit and records the date it was paid.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class NotifyPaidRequest
    {
        public DateTime PaidDate { get; set; }

        public string IdDebit { get; set; }
    }
}
