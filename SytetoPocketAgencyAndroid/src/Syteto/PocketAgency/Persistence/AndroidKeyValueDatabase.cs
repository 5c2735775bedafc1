/*
 * Persists any entity type as a JSON string in the app's default shared preferences, under a key
 * the caller chooses. Save serializes and writes, Get reads and deserializes, and Delete removes
 * the key. Every subclass writes to that same default preferences file, so keys share one
 * namespace across entity types: saving two types under one key overwrites.
 */
using Android.Content;
using Newtonsoft.Json;

namespace Syteto.PocketAgency.Persistence
{
    public class AndroidKeyValueDatabase<T> : IKeyValueDatabase<T>
    {
        /// <summary>
        /// Static per closed generic type, so each T caches its own reference, but all of them
        /// point to the same default preferences file. It is fetched lazily from the application
        /// context on first use.
        /// </summary>
        private static ISharedPreferences _sharedPreferences;

        private static ISharedPreferences SharedPreferences
        {
            get
            {
                if (_sharedPreferences == null)
                    _sharedPreferences = global::Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
                return _sharedPreferences;
            }
        }

        public void Save(T entity, string key)
        {
            string json = JsonConvert.SerializeObject(entity);
            var editor = SharedPreferences.Edit();
            editor.PutString(key, json);
            // Apply updates the in-memory preferences at once and writes to disk in the
            // background, so a following Get already sees the new value.
            editor.Apply();
        }

        public T Get(string key)
        {
            string json = SharedPreferences.GetString(key, null);
            if (json != null)
                return JsonConvert.DeserializeObject<T>(json);
            // An absent key yields default(T), which is null for reference types.
            return default(T);
        }

        public void Delete(string key)
        {
            SharedPreferences.Edit().Remove(key).Apply();
        }
    }
}
