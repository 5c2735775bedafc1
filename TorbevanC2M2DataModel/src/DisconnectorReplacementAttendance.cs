/*
 * Adds no members to Attendance; only its type sets it apart, and it can be built empty or from a
 * C2M2Exception.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class DisconnectorReplacementAttendance : Attendance
    {
        public DisconnectorReplacementAttendance()
        {
            
        }

        public DisconnectorReplacementAttendance(C2M2Exception ex)
            : base(ex)
        {

        }
    }
}
