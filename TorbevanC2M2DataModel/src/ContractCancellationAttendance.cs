/*
 * Extends Attendance with a value, a due date and a nested DuplicateBill, which is itself an
 * Attendance subtype; the exception constructor leaves these at 0, DateTime.MinValue and null.
 */
using System;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class ContractCancellationAttendance : Attendance
    {
        public ContractCancellationAttendance()
        {
            
        }

        public ContractCancellationAttendance(C2M2Exception ex)
            : base(ex)
        {

        }

        public float Value { get; set; }

        public DateTime DueDate { get; set; }

        public DuplicateBill DuplicateBill { get; set; }
    }
}
