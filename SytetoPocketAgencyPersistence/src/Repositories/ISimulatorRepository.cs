/*
 * Source of Equipment records, returned as a sequence with no filter.
 */
using System.Collections.Generic;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Persistence.Repositories
{
    public interface ISimulatorRepository
    {
        IEnumerable<Equipment> GetEquipments();
    }
}
