/*
 * Stores Blockage models as JSON via the preference-backed key-value store.
 */
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Persistence.Database;

namespace Syteto.PocketAgency.Persistence
{
    public class BlockageDatabase : AndroidKeyValueDatabase<Blockage>, IBlockageDatabase
    {
    }
}
