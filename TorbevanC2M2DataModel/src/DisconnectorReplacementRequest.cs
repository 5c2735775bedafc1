/*
 * Carries customer and install ids, a phone number and two flags, IsPowerOutage and IsNightly,
 * whose names match flags on ServiceDeadline.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class DisconnectorReplacementRequest
    {
        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }

        public bool IsPowerOutage { get; set; }

        public bool IsNightly { get; set; }
        
        public string PhoneNumber { get; set; }
    }
}
