/*
 * Asks the application's API to encrypt a barcode. The barcode is wrapped in a
 * BradescoCryptRequest and posted to the BarcodeEncrypted endpoint through ActionAsync, and
 * EncryptBarcode's POST returns the response as a string.
 */
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Service.Providers;

namespace Syteto.PocketAgency.Http.Providers
{
    public class BradescoCryptProvider : BaseProvider, IBradescoCryptProvider
    {
        public BradescoCryptProvider()
        {

        }

        public Task<string> GetBarcodeEncrypted(string barcode)
        {
            var model = new BradescoCryptRequest(){
                Barcode = barcode
            };

            Uri uri = CreateUri($"Api/Bradesco/BarcodeEncrypted");

            return ActionAsync(uri, model, EncryptBarcode);
        }
        
        private async Task<string> EncryptBarcode(Uri uri, BradescoCryptRequest request)
        {
          
                try
                    {
                        // Any exception from the POST reaches the caller unchanged, so unlike the
                        // address lookups there is no empty fallback.
                        return await PostAsync<BradescoCryptRequest, string>(uri, request);
                    }
                catch (Exception)
                    {
                        throw;                        
                    }
        }
    }
}
