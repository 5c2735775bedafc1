/*
 * Declares one asynchronous call returning an encrypted string for a barcode.
 */
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IBradescoCryptProvider
    {
        Task<string> GetBarcodeEncrypted(string barcode);
    }
}
