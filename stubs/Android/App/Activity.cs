// Stand-in for Android.App activities and the application (the Android framework): lifecycle driven by the stand-in's activity stack, no rendering.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }
    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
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
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
    }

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
            get => _context ??= new Application();
            internal set => _context = (Application)value;
        }

        public virtual void OnCreate() { }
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
        internal bool WasStarted, MenuScheduled;
        internal View Focused;
        internal readonly Android.Widget.FrameLayout Decor;

        public Activity()
        {
            Decor = new Android.Widget.FrameLayout(this) { Id = Android.Resource.Id.Content };
            Window = new Window(this);
        }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed => State < 0;
        public Application Application => (Application)Application.Context;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public View CurrentFocus => Focused;
        public string Title { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void PerformCreate(Bundle b) => OnCreate(b);
        internal void PerformPostCreate(Bundle b) => OnPostCreate(b);
        internal void PerformStart() => OnStart();
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() { OnResume(); OnPostResume(); }
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformNewIntent(Intent i) => OnNewIntent(i);
        internal virtual void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        /// <summary>Moves the activity's fragments with it (FragmentActivity); level 1 created … 4 resumed, 0 destroyed.</summary>
        internal virtual void DispatchFragments(int level) { }
        internal virtual void CreateMenu(IMenu menu) { if (OnCreateOptionsMenu(menu)) OnPrepareOptionsMenu(menu); }
        internal virtual bool DispatchItemSelected(IMenuItem item) => OnOptionsItemSelected(item);

        public virtual void SetContentView(int layoutResId)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResId, Decor, true);
        }
        public virtual void SetContentView(View view)
        {
            Decor.RemoveAllViews();
            Decor.AddView(view);
        }

        public View FindViewById(int id) => Decor.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Decor.FindViewById(id) as T;

        public virtual void Finish() => Activities.Finish(this);
        public void SetResult(Result resultCode) { ResultCode = resultCode; ResultData = null; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public virtual void StartActivityForResult(Intent intent, int requestCode) => Activities.Start(this, intent, requestCode, null);
        public virtual void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);
        public void RunOnUiThread(Action action) => UiThread.Current.Run(action);
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void InvalidateOptionsMenu() => Activities.InvalidateMenu(this);
        public void SetTitle(int resId) => Title = GetString(resId);
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    public abstract class IntentService : Service
    {
        protected IntentService() { }
        protected IntentService(string name) { }
        protected abstract void OnHandleIntent(Intent intent);
    }
}
