/*
 * Generic store that saves, reads and deletes one value per string key.
 */
namespace Syteto.PocketAgency.Persistence
{
    public interface IKeyValueDatabase<T>
    {
        void Save(T entity, string key);
        T Get(string key);
        void Delete(string key);
    }
}
