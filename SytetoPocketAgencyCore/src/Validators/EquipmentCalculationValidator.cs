/*
 * Adds to the shared day and hour checks a test that the chosen equipment type is one of the
 * equipment list given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class EquipmentCalculationValidator : CalculationValidator, IValidator<EquipmentCalculation>
    {
        /// <summary>
        /// Validate scans this list on each call, so the list must not be null and each entry needs
        /// a non-null Type.
        /// </summary>
        private readonly IEnumerable<Equipment> _equipments;

        public EquipmentCalculationValidator(IEnumerable<Equipment> equipments)
        {
            _equipments = equipments;
        }
        
        public void Validate(EquipmentCalculation entity)
        {
            if (entity == null)
                throw new ArgumentNullException();

            var exceptions = new List<Exception>();

            exceptions.AddRange(base.Validate(entity));

            // Null equipment and an empty type both report EquipmentEmpty.
            if(entity.Equipment == null)
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "EquipmentEmpty"));
            }
            else if(string.IsNullOrEmpty(entity.Equipment.Type))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "EquipmentEmpty"));
            }
            else if(!_equipments.Any(e=>e.Type.Equals(entity.Equipment.Type)))
            {
                // The match uses string.Equals, which is ordinal and case-sensitive, so "Fan" and
                // "fan" differ.
                exceptions.Add(new ArgumentException("Argument is invalid.", "EquipmentInvalid"));
            }

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
