/*
 * Attendance records a protocol, date and type, an optional result code with its description, and
 * an optional deadline; AttendanceHistory extends it with an array of Attendances plus one nested
 * Attendance.
 */
using System;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class Attendance
    {
        public Attendance()
        {
            
        }

        /// <summary>
        /// Copies only the protocol, code and description from the exception, so Date, Type and the
        /// deadline fields keep their defaults.
        /// </summary>
        public Attendance(C2M2Exception ex)
        {
            Protocol = ex.Protocol;
            Code = ex.Code;
            CodeDescription = ex.CodeDescription;
        }

        public string Protocol { get; set; }
        public DateTime Date { get; set; }
        public string Type { get; set; }
        public int? Code { get; set; }
        public string CodeDescription { get; set; }
        public DateTime? Deadline { get; set; }
        public int? DeadlineHours { get; set; }
    }

    public class AttendanceHistory: Attendance
    {
        public Attendance[] Attendances { get; set; }
        public Attendance Attendance { get; set; }
    }
}
