/*
 * Extends Attendance with an array of Debt records, which both constructors leave null.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class DebtAttendance : Attendance
    {
        public Debt[] Debts { get; set; }

        public DebtAttendance()
        {
            
        }

        public DebtAttendance(C2M2Exception ex)
            : base(ex)
        {

        }
    }
}
