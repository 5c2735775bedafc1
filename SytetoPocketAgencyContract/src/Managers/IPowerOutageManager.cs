/*
 * Registers a power outage for an account's installation and returns the resulting PowerOutage.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IPowerOutageManager
    {
        Task<PowerOutage> RegisterPowerOutageAsync(Account account, Install facility);
    }
}
