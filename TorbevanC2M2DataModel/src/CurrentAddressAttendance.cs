/*
 * Extends Attendance with a delivery address string; the exception constructor copies only the
 * base fields and leaves DeliveryAddress null.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class CurrentAddressAttendance : Attendance
    {
        public CurrentAddressAttendance()
        {
            
        }

        public CurrentAddressAttendance(C2M2Exception ex)
            : base(ex)
        {

        }

        public string DeliveryAddress { get; set; }
    }
}
