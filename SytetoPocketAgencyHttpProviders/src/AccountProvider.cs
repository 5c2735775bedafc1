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
            // The customer number and tax id go into the path unescaped, so characters such as '/'
            // would change the route.
            var customeruri = CreateUri($"account/{account.CustomerId}/{account.CpfCnpj}");

            return await ActionAsync(customeruri, Format);
        }

        private async Task<Account> Format(Uri pathHeader)
        {
            try
            {
                return await GetAsync<Account>(pathHeader);

            }
            catch (C2M2Exception)
            {
                // A C2M2Exception from the service becomes a null result, so callers must treat
                // null as "not found or service error"; other exceptions still propagate.
                return null;
            }
        }

        public async Task UpdateAccountAsync(Account account)
        {
            var customeruri = CreateUri($"account");

            await this.FunctionService(customeruri, account);
        }


        async Task FunctionService(Uri pathHeader, Account categoryID)
        {
            try
            {
                // C2M2Exception is rethrown unchanged, so an update failure reaches the caller,
                // unlike lookups.
                await this.PutAsync(pathHeader, categoryID);
            }
            catch (C2M2Exception)
            {
                throw;
            }
        }
    }
}
