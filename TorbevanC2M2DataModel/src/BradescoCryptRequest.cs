/*
 * Wraps a single barcode string as a request object, with no validation.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class BradescoCryptRequest
    {
        public string Barcode { get; set; }
    }
}
