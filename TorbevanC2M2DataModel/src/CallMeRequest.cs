/*
 * Holds a name and a mobile number as plain, unvalidated strings.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class CallMeRequest
    {
        public string Name { get; set; }
        public string MobileNumber { get; set; }
    }
}
