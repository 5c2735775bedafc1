/*
 * Plain request holding an account, an address, an install number and an email, plus a status flag
 * and confirmation code, with no validation.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class BillByEmailRequest
    {
        public Account Account { get; set; }

        public Address Address { get; set; }

        public string InstallNumber { get; set; }

        public string EmailAddress { get; set; }

        public bool BillByMailStatus { get; set; }

        public string BillByMailConfirmationCode { get; set; }
    }
}
