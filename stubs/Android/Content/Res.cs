// Stand-in for Android.Content.Res and Android.Content.PM (the Android framework): resources read from the app's XML by name, package info from its manifest.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.StandIn;

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object { }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }

        public string GetString(int id) => AppResources.GetString(id);
        public string[] GetStringArray(int id) => AppResources.Array(id).Select(AppResources.Resolve).ToArray();
        public TypedArray ObtainTypedArray(int id) => new TypedArray(AppResources.Array(id));
        public Android.Graphics.Color GetColor(int id) => Android.Graphics.Color.ParseColor(AppResources.Value(id));
        public Drawable GetDrawable(int id) => new Drawable(AppResources.NameOrThrow(id).name);

        /// <summary>name may be "type/name", "@type/name" or "pkg:type/name"; 0 when there is no such resource.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // defPackage is ignored here, whereas Android uses it as the package when name gives
            // none.
            var r = AppResources.ParseRef(name, defType);
            return r == null ? 0 : AppResources.Find(r.Value.kind, r.Value.name);
        }

        public string GetResourceName(int id)
        {
            var (kind, name) = AppResources.NameOrThrow(id);
            return AppResources.PackageName + ":" + kind + "/" + name;
        }
    }

    /// <summary>An array resource: items are literals or references (@string/x, @drawable/x, @array/x …).</summary>
    public class TypedArray : Java.Lang.Object
    {
        readonly List<string> _items;
        internal TypedArray(List<string> items) { _items = items; }
        public int Length() => _items.Count;
        string Raw(int i) => i >= 0 && i < _items.Count ? _items[i] : null;
        public string GetString(int i) => AppResources.Resolve(Raw(i));
        public int GetResourceId(int i, int def)
        {
            var raw = Raw(i);
            var id = raw == null ? 0 : AppResources.RefId(raw);
            return id == 0 ? def : id;
        }
        public Drawable GetDrawable(int i)
        {
            var r = AppResources.ParseRef(Raw(i));
            return r == null ? null : new Drawable(r.Value.name);
        }
        public bool GetBoolean(int i, bool def) => bool.TryParse(GetString(i), out var b) ? b : def;
        /// <summary>
        /// Does nothing in this stub; on Android the array goes back to a pool and any later call
        /// on it throws.
        /// </summary>
        public void Recycle() { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
    public enum LaunchMode { SingleTask = 2 }
    [Flags] public enum PackageInfoFlags { Activities = 1 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        /// <summary>The app's own package only (versionName/versionCode from its AndroidManifest.xml); other apps are not installed.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // flags is ignored, so no activities are ever filled in, unlike Android, which adds
            // them when that flag is given.
            if (packageName != AppResources.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = AppResources.VersionName, VersionCode = AppResources.VersionCode };
        }
        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);
    }
}
