// Stand-in for Android's system services, SharedPreferences storage and broadcast delivery (the Android framework).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Android.App;
using Android.Content;

namespace Android.StandIn
{
    static class SystemServices
    {
        static readonly Dictionary<string, Java.Lang.Object> _services = new Dictionary<string, Java.Lang.Object>();

        internal static void Reset() => _services.Clear();

        public static Java.Lang.Object Get(string name, Context context)
        {
            if (_services.TryGetValue(name, out var s)) return s;
            // Only these five names give a manager; other names that Android serves, such as the
            // vibrator service, give null here.
            s = name switch
            {
                Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                Context.ClipboardService => new Android.Text.ClipboardManager(),
                Context.DownloadService => new DownloadManager(),
                Context.ConnectivityService => new Android.Net.ConnectivityManager(),
                Context.NotificationService => new NotificationManager(),
                _ => null,
            };
            if (s != null) _services[name] = s;
            return s;
        }
    }

    /// <summary>SharedPreferences kept in JSON files under the data directory's shared_prefs folder.</summary>
    sealed class SharedPrefs : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPrefs> _all = new Dictionary<string, SharedPrefs>();
        readonly string _name;
        string _path;
        int _generation = -1;
        readonly Dictionary<string, string> _map = new Dictionary<string, string>();

        public static SharedPrefs Get(string name)
        {
            if (!_all.TryGetValue(name, out var p)) _all[name] = p = new SharedPrefs(name);
            return p;
        }

        SharedPrefs(string name) { _name = name; }

        /// <summary>Apps keep preference objects in statics: a new phone start (another data directory) reloads the same object.</summary>
        Dictionary<string, string> Map
        {
            get
            {
                if (_generation != Phone.Generation) Load();
                return _map;
            }
        }

        void Load()
        {
            _generation = Phone.Generation;
            // Android stores these files as XML with .xml; here they are indented JSON with .json.
            _path = Path.Combine(Phone.DataDir, "shared_prefs", _name + ".json");
            _map.Clear();
            if (!File.Exists(_path)) return;
            foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)))
                _map[kv.Key] = kv.Value;
        }

        public string GetString(string key, string defValue) { lock (_map) return Map.TryGetValue(key, out var v) ? v : defValue; }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonSerializer.Serialize(_map, new JsonSerializerOptions { WriteIndented = true }));
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPrefs _prefs;
            readonly Dictionary<string, string> _puts = new Dictionary<string, string>();
            readonly HashSet<string> _removes = new HashSet<string>();
            public Editor(SharedPrefs prefs) { _prefs = prefs; }
            public ISharedPreferencesEditor PutString(string key, string value)
            {
                if (value == null) return Remove(key);
                _puts[key] = value;
                return this;
            }
            public ISharedPreferencesEditor Remove(string key) { _removes.Add(key); return this; }
            /// <summary>
            /// Writes the file at once on the calling thread; Android's apply changes memory at
            /// once but writes to disk in the background.
            /// </summary>
            public void Apply()
            {
                lock (_prefs._map)
                {
                    var map = _prefs.Map;
                    foreach (var k in _removes) map.Remove(k);
                    foreach (var kv in _puts) map[kv.Key] = kv.Value;
                    _prefs.Save();
                }
            }
        }
    }

    /// <summary>Broadcast receivers: those registered at run time and the app's [BroadcastReceiver] classes with a matching [IntentFilter].</summary>
    static class Broadcasts
    {
        static readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> _registered = new List<(Context, BroadcastReceiver, IntentFilter)>();

        internal static void Reset() => _registered.Clear();
        public static void Register(Context context, BroadcastReceiver receiver, IntentFilter filter) => _registered.Add((context, receiver, filter));
        public static void Unregister(BroadcastReceiver receiver)
        {
            // Android throws IllegalArgumentException for a receiver that is not registered; this
            // stub throws IllegalStateException.
            if (_registered.RemoveAll(r => r.receiver == receiver) == 0) throw new Java.Lang.IllegalStateException("Receiver not registered: " + receiver);
        }

        public static void Send(Intent intent)
        {
            // Receivers run at once on the calling thread; Android's sendBroadcast delivers later,
            // on the main thread.
            foreach (var r in _registered.Where(r => r.filter.HasAction(intent.Action)).ToList())
                r.receiver.OnReceive(r.context, intent);
            foreach (var t in Phone.AppTypes.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
                ((BroadcastReceiver)Activator.CreateInstance(t)).OnReceive(Application.Context, intent);
        }
    }
}
