/*
 * Holds a contact message with subject and body, the sender's phone and email, and device details:
 * operating system, app version, date and a Guid device identifier.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class Contact
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string MobilePhone { get; set; }
        public string Email { get; set; }
        public int Id { get; set; }
        public string OperatingSystem { get; set; }
        public string AppVersion { get; set; }
        public DateTime Date { get; set; }
        public Guid DeviceIdentifier { get; set; }
    }
}
