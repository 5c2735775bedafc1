/*
 * Extends Attendance with a download URL string; when built from a C2M2Exception it keeps the base
 * error fields and a null URL.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class DownloadAttendance: Attendance
    {
        public DownloadAttendance()
        {
            
        }

        public DownloadAttendance(C2M2Exception ex): base(ex)
        {
            
        }

        public string DownloadUrl { get; set; }
    }
}
