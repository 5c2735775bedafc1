/*
 * Extends Attendance with an email and a bill-by-email flag, held as public fields rather than
 * properties; the exception constructor fills only the base fields.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class BillByEmailAttendance : Attendance
    {
        public string Email;
        public bool BillByEmailStatus;

        public BillByEmailAttendance()
        {
            
        }

        public BillByEmailAttendance(C2M2Exception ex): base(ex)
        {
            
        }
    }
}
