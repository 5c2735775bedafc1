// Stand-in for Android.Content (the Android framework): Context, Intent, ComponentName, BroadcastReceiver, SharedPreferences, dialogs' interface.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.StandIn;

namespace Android.Content
{

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string ClipboardService = "clipboard";
        public const string DownloadService = "download";
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
        public virtual string PackageName => AppResources.PackageName;
        public virtual Android.Content.PM.PackageManager PackageManager => Android.Content.PM.PackageManager.Instance;

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name, this);

        public virtual void StartActivity(Intent intent) => Activities.Start(this, intent, -1, null);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Broadcasts.Register(this, receiver, filter);
            // This always returns null. Android returns the current sticky broadcast matching the
            // filter, if there is one.
            return null;
        }
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Broadcasts.Unregister(receiver);

    }

    public class ContextWrapper : Context { }

    public class ComponentName : Java.Lang.Object
    {
        internal Type Type;
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        /// <summary>
        /// A null context gives a null package here, whereas Android throws a NullPointerException.
        /// </summary>
        public ComponentName(Context context, string cls) : this(context?.PackageName, cls) { }
        public ComponentName(Context context, Type type) : this(context?.PackageName, type.FullName) { Type = type; }
        public string PackageName { get; }
        public string ClassName { get; }
        public override string ToString() => "ComponentInfo{" + PackageName + "/" + ClassName + "}";
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        Bundle _extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { SetClass(context, type); }
        public Intent(Intent other)
        {
            Action = other.Action; Data = other.Data; Type = other.Type; Component = other.Component; Flags = other.Flags;
            if (other._extras != null) _extras = new Bundle(other._extras);
            Categories.AddRange(other.Categories);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ComponentName Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public List<string> Categories { get; } = new List<string>();
        public Bundle Extras => _extras == null ? null : new Bundle(_extras);
        Bundle E => _extras ??= new Bundle();

        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetClass(Context context, Type type) { Component = new ComponentName(context, type); return this; }
        public Intent SetClassName(Context context, string className) { Component = new ComponentName(context, className); return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }

        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { E.PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, float value) { E.PutFloat(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { E.PutParcelable(name, value); return this; }
        public Intent PutExtras(Bundle extras) { if (extras != null) E.PutAll(extras); return this; }
        public Intent PutParcelableArrayListExtra(string name, IList<IParcelable> value) { E.PutParcelableArrayList(name, value); return this; }

        public string GetStringExtra(string name) => _extras?.GetString(name);
        public int GetIntExtra(string name, int def) => _extras == null ? def : _extras.GetInt(name, def);
        public long GetLongExtra(string name, long def) => _extras == null ? def : _extras.GetLong(name, def);
        public bool GetBooleanExtra(string name, bool def) => _extras == null ? def : _extras.GetBoolean(name, def);

        public override string ToString() => "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "") + (Component != null ? "cmp=" + Component.ClassName + " " : "") + "}";
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> _actions = new List<string>();
        public IntentFilter(string action) { _actions.Add(action); }
        public bool HasAction(string action) => _actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public interface ISharedPreferences : Java.Lang.IJavaObject
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor : Java.Lang.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        void Apply();
    }

    public interface IDialogInterface : Java.Lang.IJavaObject { }

    public interface IDialogInterfaceOnDismissListener : Java.Lang.IJavaObject { void OnDismiss(IDialogInterface dialog); }
    public interface IDialogInterfaceOnCancelListener : Java.Lang.IJavaObject { }

    public class DialogClickEventArgs : EventArgs
    {
        /// <summary>
        /// The button number is dropped here. In Xamarin.Android the event args carry it as Which.
        /// </summary>
        public DialogClickEventArgs(int which) { }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }
}
