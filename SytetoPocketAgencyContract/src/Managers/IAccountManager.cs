/*
 * Declares save, update, fetch and delete of an Account; fetch and delete take no key or argument.
 */
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IAccountManager
    {
        Task SaveAccountAsync(Account account);
        Task UpdateAccountAsync(Account account);
        Task<Account> GetAccountAsync();
        Task DeleteAccountAsync();
        string GetAppEnviromentUrl();
    }
}
