/*
 * Fetches and updates Account records over HTTP with the BaseProvider helpers. Lookups put
 * CustomerId and CpfCnpj in the path, while updates hand the account to PutAsync at a fixed path.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Http.Providers
{
    public class AccountProvider : BaseProvider, IAccountProvider
    {
        public AccountProvider(){

        }

        public async Task<Account> GetAccountAsync(Account account)
        {
            var customeruri = CreateUri($"account/{account.CustomerId}/{account.CpfCnpj}");

            // RequestAccount is passed as the callback that performs the GET for this URI.
            return await ActionAsync(customeruri, RequestAccount);
        }

        private async Task<Account> RequestAccount(Uri pathHeader)
        {
            try
            {
                return await GetAsync<Account>(pathHeader);

            }
            catch (C2M2Exception)
            {
                // A C2M2Exception becomes null, so callers get no account instead of an exception;
                // other exceptions still propagate.
                return null;
            }
        }

        public async Task UpdateAccountAsync(Account account)
        {
            var customeruri = CreateUri($"account");

            await this.PutAccount(customeruri, account);
        }


        async Task PutAccount(Uri pathHeader, Account account)
        {
            try
            {
                await this.PutAsync(pathHeader, account);
            }
            catch (C2M2Exception)
            {
                throw;
            }
        }
    }
}
