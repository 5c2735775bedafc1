/*
 * Key-value store of Address records, adding nothing to IKeyValueDatabase.
 */
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Persistence.Database
{
    public interface IAddressDatabase : IKeyValueDatabase<Address>
    {
    }
}
