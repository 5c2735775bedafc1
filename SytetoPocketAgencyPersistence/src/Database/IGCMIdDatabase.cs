/*
 * Key-value store of plain strings, adding nothing to IKeyValueDatabase.
 */
namespace Syteto.PocketAgency.Persistence.Database
{
    public interface IGCMIdDatabase : IKeyValueDatabase<string>
    {
    }
}
