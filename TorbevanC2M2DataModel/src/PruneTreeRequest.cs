/*
 * Carries customer and install ids, the customer name, an AddressDetailed, a reference place and a
 * phone number.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class PruneTreeRequest
    {
        public string CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string InstallNumber { get; set; }

        public AddressDetailed Address { get; set; }

        public string ReferencePlace { get; set; }

        public string PhoneNumber { get; set; }
    }
}
