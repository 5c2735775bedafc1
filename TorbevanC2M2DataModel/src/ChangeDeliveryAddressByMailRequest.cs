/*
 * Pairs an Account and an Address with an install number; it has properties only and no behavior.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class ChangeDeliveryAddressByMailRequest
    {
        public Account Account { get; set; }

        public Address Address { get; set; }

        public string InstallNumber { get; set; }
    }
}
