/*
 * Address lookups: free-text autocomplete suggestions, detailed addresses matched to a postal
 * code, and the list of address type names.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IAddressManager
    {
        Task<GoogleAddressCollection> GetAutoComplete(string input);
        Task<List<AddressDetailed>> GetAddressByPostalCode(string postalCode);
        Task<List<string>> GetAddressTypes();
    }
}
