/*
 * An Attendance with no extra data; the exception constructor passes the error to the base.
 */
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Contract.Models
{
    public class PowerOutage : Attendance
    {
        public PowerOutage() { }
        public PowerOutage(C2M2Exception ex) : base(ex) { }
    }
}
