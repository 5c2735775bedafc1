/*
 * Handles Blockage records: checks whether one blocks the user, registers, saves and loads them by
 * method name, and runs an async action through ExecuteAsync, whose three parameters are all
 * optional.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IBlockageManager
    {
        bool IsUserBlocked(Blockage blockage);
        Task<bool> RegisterBlockage(Blockage blockage);
        Task SaveBlockageAsync(Blockage blockage);
        Task<Blockage> GetBlockageAsync(string methodName);
        Task ExecuteAsync(Func<Task> action = null, string methodName = null, bool onlyError = true);
    }
}
