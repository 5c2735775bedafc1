/*
 * Adds nothing to Attendance; only its type sets it apart, and it can be built empty or from a
 * C2M2Exception.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class DamageReimbursementAttendance : Attendance
    {
        public DamageReimbursementAttendance()
        {
            
        }

        public DamageReimbursementAttendance(C2M2Exception ex)
            : base(ex)
        {

        }
    }
}
