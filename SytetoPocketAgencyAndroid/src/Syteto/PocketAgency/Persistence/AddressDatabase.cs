/*
 * Stores Address entities as JSON through the same preferences-backed key-value store.
 */
using Syteto.PocketAgency.Persistence.Database;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Persistence
{
    public class AddressDatabase : AndroidKeyValueDatabase<Address>, IAddressDatabase
    {

    }
}
