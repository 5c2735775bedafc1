/*
 * Extends Attendance with a list of DueDateDay entries, each a day number with an IsCurrent flag;
 * both constructors leave the list null.
 */
using System.Collections.Generic;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class DueDateChangeAttendance : Attendance
    {
        public DueDateChangeAttendance()
        {
            
        }

        public DueDateChangeAttendance(C2M2Exception ex)
            : base(ex)
        {

        }

        public IList<DueDateDay> DueDateDays { get; set; }
    }
}
