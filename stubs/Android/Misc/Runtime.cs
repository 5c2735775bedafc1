// Stand-in for Android.Runtime, Android.Util and Android.OS (process level, Bundle, Parcel): plain .NET state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public static class ResourceIdManager
    {
        static bool _done;

        /// <summary>Calls the app Resource class's static UpdateIdValues once (it copies the app's ids into the libraries' Resource classes).</summary>
        public static void UpdateIdValues()
        {
            if (_done) return;
            _done = true;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(a => a != typeof(ResourceIdManager).Assembly && !a.IsDynamic))
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var res = types.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
                var m = res?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static);
                if (m != null) { m.Invoke(null, null); return; }
            }
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }
}

namespace Android.OS
{
    public enum BuildVersionCodes { Honeycomb = 11, Q = 29 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed to Android 10, API level 29, whatever the host.
            /// </summary>
            public static string Release => "10";
            public static string Sdk => "29";
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }

    public static class Environment
    {
        public static string DirectoryDownloads => "Download";
        /// <summary>
        /// Rooted at Phone.DataDir instead of the device's shared external storage.
        /// </summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) =>
            new Java.IO.File(System.IO.Path.Combine(Android.StandIn.Phone.DataDir, type));
    }

    public class Bundle : Java.Lang.Object, IParcelable
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) PutAll(other); }

        T Get<T>(string key, T def) => Map.TryGetValue(key, out var v) && v is T t ? t : def;
        public object Get(string key) => Map.TryGetValue(key, out var v) ? v : null;
        public void PutAll(Bundle other) { foreach (var kv in other.Map) Map[kv.Key] = kv.Value; }
        public void Clear() => Map.Clear();

        public void PutString(string key, string value) => Map[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string def) => Map.TryGetValue(key, out var v) && v is string s ? s : def;
        public void PutInt(string key, int value) => Map[key] = value;
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int def) => Get(key, def);
        public void PutLong(string key, long value) => Map[key] = value;
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long def) => Get(key, def);
        public void PutBoolean(string key, bool value) => Map[key] = value;
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool def) => Get(key, def);
        public void PutFloat(string key, float value) => Map[key] = value;
        public float GetFloat(string key) => Get(key, 0f);
        public void PutParcelable(string key, IParcelable value) => Map[key] = value;
        public Java.Lang.Object GetParcelable(string key) => Get(key) as Java.Lang.Object;
        public void PutParcelableArrayList(string key, IList<IParcelable> value) => Map[key] = value;
        public IList<IParcelable> GetParcelableArrayList(string key) => Get(key) as IList<IParcelable>;
    }

    [Flags] public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    public interface IParcelable : Java.Lang.IJavaObject { }

    public interface IParcelableCreator : Java.Lang.IJavaObject { }

    /// <summary>A parcel as a queue of values.</summary>
    public class Parcel : Java.Lang.Object
    {
        readonly Queue<object> _values = new Queue<object>();
        public void WriteString(string value) => _values.Enqueue(value);
        public string ReadString() => _values.Count > 0 ? _values.Dequeue() as string : null;
        public void WriteInt(int value) => _values.Enqueue(value);
        public int ReadInt() => _values.Count > 0 ? Convert.ToInt32(_values.Dequeue()) : 0;
    }

}
