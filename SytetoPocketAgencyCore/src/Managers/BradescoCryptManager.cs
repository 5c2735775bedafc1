/*
 * Checks that a barcode is non-empty, then passes it to the provider and returns the provider's
 * encrypted string.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Service.Providers;

namespace Syteto.PocketAgency.Core.Managers
{
    public class BradescoCryptManager : IBradescoCryptManager
    {
        private readonly IBradescoCryptProvider _provider;

        public BradescoCryptManager(IBradescoCryptProvider provider)
        {
            _provider = provider;
        }

        public async Task<string> GetBarcodeEncryptedAsync(string barcode)
        {
            // A null or empty barcode throws ArgumentException before any provider call.
            if (string.IsNullOrEmpty(barcode))
                throw new ArgumentException("Argument is invalid.", "barcode");
            try
            {
                var invoiceData = await _provider.GetBarcodeEncrypted(barcode);

                return invoiceData;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so callers see the provider's exceptions as they were
                // raised.
                throw;
            }
        }
    }
}
