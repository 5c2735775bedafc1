/*
 * Single async operation that returns an encrypted string for a barcode.
 */
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IBradescoCryptManager
    {
        Task<string> GetBarcodeEncryptedAsync(string barcode);
    }
}
