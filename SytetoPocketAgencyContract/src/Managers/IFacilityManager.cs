/*
 * Install lookups: an account-install pair by install number, all installs of an account, the
 * default install with its setter, moving the default to the head of a list, and extra install
 * data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using System;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IFacilityManager
    {
        Task<Tuple<Account, Install>> GetFaciltyByAccountAndInstallNumber(Account account, string installNumber);
        Task<System.Collections.Generic.IEnumerable<Install>> GetFacilitiesAsync(Account account);
        Task<Install> GetDefaultFacilityAsync();
        Task SetDefault(Install facility);
        Task MoveDefaultToFirst(List<Install> facilities);
        Task<InstallExtraInformation> GetInstallAdditionalData(string installNumber);
    }
}
