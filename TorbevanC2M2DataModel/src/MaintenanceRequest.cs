/*
 * Base request with CpfCnpj, customer, install and mobile fields; ChangeLocationRequest and
 * MaintenanceCufOffRequest extend it.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class MaintenanceRequest
    {
        public string CpfCnpj { get; set; }

        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }

        public string MobileNumber { get; set; }
    }
}
