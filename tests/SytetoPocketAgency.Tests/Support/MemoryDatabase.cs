/*
 * Keeps key-value entities in memory for tests, with one empty subclass per database interface so
 * each manager can take the typed store it expects. Each entity is kept as its JSON text, so Get
 * returns a freshly deserialized object and later changes to a saved object don't reach the store.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Persistence;
using Syteto.PocketAgency.Persistence.Database;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Tests.Support
{
    /// <summary>
    /// Key-value store kept in memory as JSON, like the app's store over SharedPreferences.
    /// </summary>
    public class MemoryDatabase<T> : IKeyValueDatabase<T>
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        /// <summary>
        /// Saving under a key that already exists replaces its value.
        /// </summary>
        public void Save(T entity, string key) => _values[key] = JsonConvert.SerializeObject(entity);

        /// <summary>
        /// A missing key gives default(T), which the blockage tests read as null when no record was
        /// written.
        /// </summary>
        public T Get(string key) => _values.TryGetValue(key, out var json) ? JsonConvert.DeserializeObject<T>(json) : default(T);

        public void Delete(string key) => _values.Remove(key);
    }

    public class MemoryAccountDatabase : MemoryDatabase<Account>, IAccountDatabase { }
    public class MemoryFacilityDatabase : MemoryDatabase<Install>, IFacilityDatabase { }
    public class MemoryBlockageDatabase : MemoryDatabase<Blockage>, IBlockageDatabase { }
    public class MemoryPaymentInformationDatabase : MemoryDatabase<PaymentInformation>, IPaymentInformationDatabase { }
    public class MemoryGCMIdDatabase : MemoryDatabase<string>, IGCMIdDatabase { }
    public class MemoryAddressDatabase : MemoryDatabase<Address>, IAddressDatabase { }
}
