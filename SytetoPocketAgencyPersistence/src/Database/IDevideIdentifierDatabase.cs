/*
 * Contract for fetching a device GUID and checking whether one is stored.
 */
using System;

namespace Syteto.PocketAgency.Persistence.Database
{
    public interface IDevideIdentifierDatabase
    {
        Guid Get();
        bool GuidGenerated();
    }
}
