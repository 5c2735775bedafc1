/*
 * Builds the simulator's appliance list by reading a string array from the app resources and
 * turning each item into an Equipment, in resource order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Syteto.PocketAgency.Android;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Persistence.Repositories
{
    /// <summary>
    /// Household appliances from the app's resources: CandlePowerList holds "Name|Watts" items.
    /// </summary>
    public class SimulatorRepository : ISimulatorRepository
    {
        public IEnumerable<Equipment> GetEquipments()
        {
            // Each item is split at '|'. The invariant culture makes "Lamp|7.5" give 7.5 on any
            // device locale.
            return global::Android.App.Application.Context.Resources.GetStringArray(Resource.Array.CandlePowerList)
                .Select(item => item.Split('|'))
                .Select(parts => new Equipment { Type = parts[0], CandlePower = float.Parse(parts[1], CultureInfo.InvariantCulture) })
                .ToList();
        }
    }
}
