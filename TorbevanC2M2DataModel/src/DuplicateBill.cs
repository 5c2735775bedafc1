/*
 * An Attendance subtype holding a download URL and an array of barcode strings;
 * ContractCancellationAttendance nests one as its DuplicateBill.
 */
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Torbevan.C2M2.Data.Model
{
    public class DuplicateBill : Attendance
    {
        public DuplicateBill()
        {
            
        }

        public DuplicateBill(C2M2Exception ex)
            : base(ex)
        {
            
        }

        public string DownloadUrl { get; set; }

        public string[] BarCode { get; set; }
    }
}
