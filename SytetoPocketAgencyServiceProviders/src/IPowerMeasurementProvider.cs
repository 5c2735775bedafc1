/*
 * Declares asynchronous registration of meter readings for an install: one reading, or two for
 * nightly irrigation.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IPowerMeasurementProvider
    {
        /// <summary>
        /// The fully qualified return type fixes which PowerMeasurement is meant, whatever the
        /// other imported namespace holds.
        /// </summary>
        Task<Syteto.PocketAgency.Contract.Models.PowerMeasurement> RegisterPowerMeasurement(Account account, Install facility, int measure);
        Task<Syteto.PocketAgency.Contract.Models.PowerMeasurement> RegisterPowerMeasurementNightlyIrrigation(Account account, Install facility, int measureOne, int measureTwo);
    }
}
