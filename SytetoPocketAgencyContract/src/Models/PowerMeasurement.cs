/*
 * An Attendance carrying a float reading and its measurement type; the C2M2Exception constructor
 * hands the error to the Attendance base.
 */
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Contract.Models
{
    public class PowerMeasurement : Attendance
    {
        public PowerMeasurement() { }
        public PowerMeasurement(C2M2Exception ex) : base(ex) { }

        public float Value { get; set; }
        public PowerMeasurementType MeasurementType { get; set; }

        /// <summary>
        /// The explicit values 1 and 2 fix the integer that each type converts to.
        /// </summary>
        public enum PowerMeasurementType : int
        {
            Normal = 1,
            NightlyIrrigation = 2
        }
    }
}
