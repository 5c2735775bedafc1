/*
 * Adds a document id, its issuing institution and its document type to the fields inherited from
 * MaintenanceRequest.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class ChangeLocationRequest : MaintenanceRequest
    {
        public string DocumentId { get; set; }

        public string IssuingInstitution { get; set; }

        public string DocumentType { get; set; }
    }
}
