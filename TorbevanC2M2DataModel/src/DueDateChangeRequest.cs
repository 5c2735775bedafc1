/*
 * Names a customer install and a NewDueDateDay, an integer with no range check.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class DueDateChangeRequest
    {
        public string CustomerId { get; set; }
        public string InstallNumber { get; set; }
        public int NewDueDateDay { get; set; }
    }
}
