using System;

namespace Torbevan.C2M2.Data.Model
{
    /// <summary>
    /// Customer account as the server knows it, with the device that registered it and its installs.
    /// </summary>
    public class Account
    {
        public string CustomerId { get; set; }
        public string CpfCnpj { get; set; }
        public string MobileNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AppVersion { get; set; }
        public string OperatingSystem { get; set; }
        public string OSVersion { get; set; }
        public string GcmRegistrationId { get; set; }
        public Guid DeviceIdentifier { get; set; }
        public Install[] Installs { get; set; }
    }
}
