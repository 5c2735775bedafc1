/*
 * Declares asynchronous address lookups: suggestions for typed input by language and region,
 * detailed addresses for a postal code, and address type names.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IAddressProvider
    {
        Task<GoogleAddressCollection> GetAutoComplete(string input, string language, string region);
        Task<List<AddressDetailed>> GetAddressByPostalCode(string postalCode);
        Task<List<string>> GetAddressTypes();
    }
}
