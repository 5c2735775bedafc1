/*
 * Registers power measurements for an account's installation, either a single integer measure or
 * two for the nightly irrigation variant, each returning a PowerMeasurement.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IPowerMeasurementManager
    {
        Task<PowerMeasurement> RegisterPowerMeasurementAsync(Account account, Install facility, int measure);
        Task<PowerMeasurement> RegisterPowerMeasurementNightlyIrrigationAsync(Account account, Install facility, int measureOne, int measureTwo);
    }
}
