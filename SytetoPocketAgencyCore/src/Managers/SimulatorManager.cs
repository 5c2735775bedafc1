/*
 * Validates equipment-based and candle-power calculations, and exposes the equipment list from a
 * simulator repository.
 */
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Persistence.Repositories;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Managers
{
    public class SimulatorManager : ISimulatorManager
    {
        private readonly ISimulatorRepository _simulatorRepository;

        public SimulatorManager(ISimulatorRepository simulatorRepository)
        {
            _simulatorRepository = simulatorRepository;
        }
        
        /// <summary>
        /// Nothing is returned; the only effect is the validator's checks.
        /// </summary>
        public void Simulate(EquipmentCalculation calculation)
        {
            // The validator gets a fresh equipment list from the repository on each call, so it
            // sees whatever the repository returns at that moment.
            EquipmentCalculationValidator calculationValidator = new EquipmentCalculationValidator(GetEquipments());

            calculationValidator.Validate(calculation);
        }

        public void Simulate(CandlePowerCalculation calculation)
        {
            // This validator needs no equipment list and is built without arguments.
            CandlePowerCalculationValidator candlePowerCalculationValidator = new CandlePowerCalculationValidator();

            candlePowerCalculationValidator.Validate(calculation);
        }

        public IEnumerable<Equipment> GetEquipments()
        {
            return _simulatorRepository.GetEquipments();
        }
    }
}
