/*
 * Extends Attendance with cut-off and reconnect fees as floats, the same pair
 * MaintenanceCutOffFees holds; the exception constructor leaves both at zero.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class MaintenanceCutOffAttendance: Attendance
    {
        public MaintenanceCutOffAttendance()
        {
            
        }

        public MaintenanceCutOffAttendance(C2M2Exception ex) : base(ex)
        {
            
        }

        public float CutOffFee { get; set; }
        public float ReconnectFee { get; set; }
    }
}
