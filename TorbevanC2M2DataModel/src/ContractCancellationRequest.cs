/*
 * Plain request carrying customer and install ids, a document with its issuing institution, a
 * reading number and an install-shutdown flag.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class ContractCancellationRequest
    {
        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }

        public string Document { get; set; }

        public string IssuingInstitution { get; set; }

        public string ReadingNumber { get; set; }

        public bool RequestInstallShutdown { get; set; }
    }
}
