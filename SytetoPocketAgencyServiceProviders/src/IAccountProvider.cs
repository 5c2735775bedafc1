/*
 * Declares an asynchronous contract to fetch and update an Account, and a base Uri that
 * implementations expose.
 */
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IAccountProvider
    {
        Task<Account> GetAccountAsync(Account account);
        Task UpdateAccountAsync(Account account);
        Uri BaseAddress { get; }
    }
}
