/*
 * Declares asynchronous install lookups: one install by number, returned paired with an Account in
 * a Tuple, all installs of an account, and extra data by install number.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IFacilityProvider
    {
        Task<Tuple<Account, Install>> GetFacilityAsync(string installationNumber, Account account);
        Task<IEnumerable<Install>> GetFacilitiesAsync(Account account);
        Task<InstallExtraInformation> GetInstallAdditionalData(string installNumber);
    }
}
