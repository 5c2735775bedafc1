/*
 * Synchronous simulator: lists equipment and runs a simulation on either an equipment or a
 * candle-power calculation, returning nothing.
 */
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;
namespace Syteto.PocketAgency.Contract.Managers
{
    public interface ISimulatorManager
    {

        IEnumerable<Equipment> GetEquipments();
        void Simulate(EquipmentCalculation calculation);
        void Simulate(CandlePowerCalculation calculation);
    }
}
