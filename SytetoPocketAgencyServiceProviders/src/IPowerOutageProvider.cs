/*
 * Declares one asynchronous call that registers a power outage for an account's install and
 * returns the contract PowerOutage model.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IPowerOutageProvider
    {
        Task<Syteto.PocketAgency.Contract.Models.PowerOutage> RegisterAttendance(Account account, Install facility);
    }
}
