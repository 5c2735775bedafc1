/*
 * Fetches a customer account and its installations from an HTTP service, and fetches extra data
 * for a single installation. Each public method formats a URI template from Treatment, builds the
 * URI with CreateUri, and hands the URI plus a private request method to ActionAsync. The request
 * methods call the base GetAsync and shape the result. The single-facility lookup then filters the
 * returned installs by id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Service.Providers;
using Syteto.PocketAgency.Contract.Models;
using System;

namespace Syteto.PocketAgency.Http.Providers
{
    public class FacilityProvider : BaseProvider, IFacilityProvider
    {
        #region Public Methods

        public FacilityProvider()
        {
        }

        public async Task<Tuple<Account, Install>> GetFacilityAsync(
          string installationNumber, Account account)
        {
            var installFilter = new InstallFilter { Id = installationNumber };

            var uri = this.CreateUri(
              string.Format(
                Treatment.CUSTOMER_INSTALLS_URI,
                CustomerNumber.IsNullOrEmpty(account.CustomerId) ? account.CpfCnpj : account.CustomerId,
                account.DeviceIdentifier != Guid.Empty ? (Guid?)account.DeviceIdentifier : null));

            var result = await this.ActionAsync(uri, this.RequestFacilityAsync);

            // Returns the first install whose Id equals installationNumber exactly, or null when
            // none matches; the account is still returned in that case.
            var install = result.Item2.Where(installFilter.InstallFoundByInstallId).FirstOrDefault();

            return new Tuple<Account, Install>(result.Item1, install);
        }

        public async Task<IEnumerable<Install>> GetFacilitiesAsync(
          Account account)
        {
            var uri = this.CreateUri(
              string.Format(
                Treatment.CUSTOMER_INSTALLS_URI, account.CustomerId, account.CpfCnpj,
                account.DeviceIdentifier != Guid.Empty ? (Guid?)account.DeviceIdentifier : null));

            var result = await this.ActionAsync(uri, this.RequestFacilitiesAsync);

            return result.Item2;
        }


        #endregion Public Methods

        #region Private Methods

        private async Task<Tuple<Account, IEnumerable<Install>>> GetAccountInstallsAsync(
          Uri uri)
        {
            var account = await base.GetAsync<Account>(uri, true);
            // The install list comes straight from the fetched account, so the tuple pairs the
            // account with its own installs.
            return new Tuple<Account, IEnumerable<Install>>(account, account.Installs);
        }

        /// <summary>
        /// This method and RequestFacilitiesAsync both delegate to GetAccountInstallsAsync and
        /// return the same result.
        /// </summary>
        private Task<Tuple<Account, IEnumerable<Install>>> RequestFacilityAsync(
          Uri uri)
        {
            return this.GetAccountInstallsAsync(uri);
        }

        private Task<Tuple<Account, IEnumerable<Install>>> RequestFacilitiesAsync(
          Uri uri)
        {
            return this.GetAccountInstallsAsync(uri);
        }

        private async Task<InstallExtraInformation> RequestInstallExtraInformationAsync(
          Uri uri)
        {
            var result = await base.GetAsync<InstallExtraInformation>(uri);

            return result;
        }

        private sealed class InstallFilter
        {
            public string Id;
            /// <summary>
            /// Predicate for Where; it compares ids with ordinal string equality, so case or
            /// whitespace differences do not match.
            /// </summary>
            internal bool InstallFoundByInstallId(Install item)
            {
                return item.Id == this.Id;
            }
        }

        #endregion Private Methods

        public async Task<InstallExtraInformation> GetInstallAdditionalData(string installNumber)
        {
            var uri = this.CreateUri(
               string.Format(
               Treatment.INSTALL_ADDITIONAL_INFO_URI, installNumber));

            // The result of ActionAsync is returned unchanged.
            var result = await this.ActionAsync(uri, this.RequestInstallExtraInformationAsync);
            return result;
        }
    }
}
