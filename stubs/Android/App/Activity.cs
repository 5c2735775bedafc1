// Stand-in for Android.App activities and the application (the Android framework): lifecycle driven by the stand-in's activity stack, no rendering.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }
    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceAttribute : Attribute { }

    public class ContextThemeWrapper : ContextWrapper
    {
    }

    public class Application : ContextWrapper
    {
        static Application _context;

        /// <summary>The application context (the stand-in makes one when the phone starts the app).</summary>
        public static Context Context
        {
            // An Application is created on the first read when none was set. In Xamarin.Android
            // this property returns the running app's own context instead.
            get => _context ??= new Application();
            internal set => _context = (Application)value;
        }
    }

    public class Activity : ContextThemeWrapper
    {
        internal int State; // 0 new, 1 created, 2 started, 3 resumed, -1 destroyed
        internal Activity ResultTo;
        internal Android.Support.V4.App.Fragment ResultFragment;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal IMenu OptionsMenu;
        internal bool MenuDirty = true;
        internal bool MenuScheduled;
        internal View Focused;
        internal readonly Android.Widget.FrameLayout Decor;

        public Activity()
        {
            Decor = new Android.Widget.FrameLayout(this) { Id = Android.Resource.Id.Content };
            Window = new Window();
        }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public bool IsFinishing { get; internal set; }
        /// <summary>
        /// A new inflater is built on every read, whereas Android hands back the window's one
        /// cached inflater.
        /// </summary>
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public View CurrentFocus => Focused;
        public string Title { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void PerformCreate(Bundle b) => OnCreate(b);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformNewIntent(Intent i) => OnNewIntent(i);
        /// <summary>Moves the activity's fragments with it (FragmentActivity); level 1 created … 4 resumed, 0 destroyed.</summary>
        internal virtual void DispatchFragments(int level) { }
        internal virtual void CreateMenu(IMenu menu) { if (OnCreateOptionsMenu(menu)) OnPrepareOptionsMenu(menu); }
        internal virtual bool DispatchItemSelected(IMenuItem item) => OnOptionsItemSelected(item);

        public virtual void SetContentView(int layoutResId)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResId, Decor, true);
        }

        public View FindViewById(int id) => Decor.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Decor.FindViewById(id) as T;

        public virtual void Finish() => Activities.Finish(this);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public virtual void StartActivityForResult(Intent intent, int requestCode) => Activities.Start(this, intent, requestCode, null);
        public void RunOnUiThread(Action action) => UiThread.Current.Run(action);
        /// <summary>
        /// The animations are ignored and nothing happens, unlike Android, which applies the given
        /// enter and exit transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void InvalidateOptionsMenu() => Activities.InvalidateMenu(this);
    }

    public abstract class Service : ContextWrapper { }

    public abstract class IntentService : Service
    {
        protected IntentService() { }
    }
}
