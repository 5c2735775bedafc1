// Stand-in for the app's third-party Android libraries: Gcm.Client (push registration), Google.Analytics.Tracking (calls recorded, nothing sent), PagerSlidingTabStrip (TabView).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.StandIn;
using Android.Support.V4.View;
using Android.Util;

namespace Gcm.Client
{
    /// <summary>Push registration made locally: the id is "local-" + a GUID, handed to the app's GcmServiceBase subclass.</summary>
    public static class GcmClient
    {
        static string _id;
        static int _generation = -1;

        static string Id { get { if (_generation != Phone.Generation) { _id = null; _generation = Phone.Generation; } return _id; } }

        /// <summary>
        /// CheckDevice and CheckManifest check nothing and never throw here, while the library
        /// throws when the device or manifest cannot use GCM.
        /// </summary>
        public static void CheckDevice(Context context) { }
        public static void CheckManifest(Context context) { }
        public static string GetRegistrationId(Context context) => Id ?? "";
        public static bool IsRegistered(Context context) => !string.IsNullOrEmpty(Id);

        public static void Register(Context context, params string[] senderIds)
        {
            var id = "local-" + Guid.NewGuid();
            var type = Phone.AppTypes.FirstOrDefault(t => typeof(GcmServiceBase).IsAssignableFrom(t) && !t.IsAbstract);
            // No server is contacted and senderIds is unused: the id is stored and OnRegistered is
            // called later on the UI queue, on the first concrete GcmServiceBase subclass in the
            // app only.
            UiThread.Current.Enqueue(() =>
            {
                _ = Id;
                _id = id;
                if (type != null) ((GcmServiceBase)Activator.CreateInstance(type)).Registered(context, id);
            });
        }

    }

    public abstract class GcmServiceBase : IntentService
    {
        protected GcmServiceBase(params string[] senderIds) { }
        internal void Registered(Context context, string id) => OnRegistered(context, id);
        protected abstract void OnRegistered(Context context, string registrationId);
        protected abstract void OnUnRegistered(Context context, string registrationId);
        protected abstract void OnMessage(Context context, Intent intent);
        protected abstract void OnError(Context context, string errorId);
    }

    /// <summary>The library's resource ids (the app's Resource.UpdateIdValues sets them).</summary>
    public partial class Resource
    {
        public partial class String { public static int library_name; }
    }
}

namespace Google.Analytics.Tracking
{
    /// <summary>Records what the app would send to analytics (Phone.Record.Analytics); sends nothing.</summary>
    public class EasyTracker : Java.Lang.Object
    {
        static readonly EasyTracker Instance = new EasyTracker();
        public static EasyTracker GetInstance(Context context) => Instance;
        public void Set(string key, string value) => Phone.Record.Analytics.Add("set " + key + "=" + value);
        public void Send(IDictionary<string, string> hit) => Phone.Record.Analytics.Add("send " + string.Join(", ", hit.Select(kv => kv.Key + "=" + kv.Value)));
        public void ActivityStop(Activity activity) => Phone.Record.Analytics.Add("stop " + activity?.GetType().Name);
    }

    public class MapBuilder : Java.Lang.Object
    {
        readonly Dictionary<string, string> _map = new Dictionary<string, string>();
        MapBuilder(params (string k, string v)[] pairs) { foreach (var (k, v) in pairs) if (v != null) _map[k] = v; }
        public static MapBuilder CreateAppView() => new MapBuilder(("&t", "appview"));
        public static MapBuilder CreateEvent(string category, string action, string label, Java.Lang.Long value) =>
            new MapBuilder(("&t", "event"), ("&ec", category), ("&ea", action), ("&el", label), ("&ev", value?.ToString()));
        public static MapBuilder CreateException(string description, Java.Lang.Boolean fatal) =>
            new MapBuilder(("&t", "exception"), ("&exd", description), ("&exf", fatal?.Value == true ? "1" : "0"));
        public IDictionary<string, string> Build() => new Dictionary<string, string>(_map);
    }

    public class StandardExceptionParser : Java.Lang.Object
    {
        public StandardExceptionParser(Context context, ICollection<string> additionalPackages) { }
        public string GetDescription(string threadName, Java.Lang.Throwable t) => t.GetType().Name + " (@" + threadName + ") " + t.Message;
    }

    /// <summary>The library's logger.</summary>
    public static class Log
    {
        public static void E(string message) { }
    }
}

namespace Library.Android.Widget.PagerSlidingTabStrip
{
    /// <summary>The tab strip over a ViewPager: one tab per page title; selecting a tab moves the pager.</summary>
    public class TabView : global::Android.Widget.FrameLayout
    {
        ViewPager.IOnPageChangeListener _delegate;
        public TabView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal ViewPager Pager { get; private set; }
        public event EventHandler<ViewPager.PageSelectedEventArgs> PageSelected;

        public void SetViewPager(ViewPager pager) => SetViewPager(pager, null);
        public void SetViewPager(ViewPager pager, ViewPager.IOnPageChangeListener listener)
        {
            Pager = pager;
            _delegate = listener;
            // Only page selection reaches listener; unlike the library, scroll and scroll-state
            // changes are never passed on.
            pager.PageSelected += (s, e) => { PageSelected?.Invoke(this, e); _delegate?.OnPageSelected(e.Position); };
        }

        /// <summary>
        /// Does nothing, since Titles reads the adapter afresh on each call.
        /// </summary>
        public void NotifyDataSetChanged() { }

        internal IEnumerable<string> Titles()
        {
            var a = Pager?.Adapter;
            for (int i = 0; i < (a?.Count ?? 0); i++) yield return a.GetPageTitle(i);
        }

        internal void Select(int position) => Pager.CurrentItem = position;
    }

    /// <summary>The library's resource ids (the app's Resource.UpdateIdValues sets them).</summary>
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int pstsDividerColor, pstsDividerPadding, pstsIndicatorColor, pstsIndicatorHeight, pstsScrollOffset, pstsShouldExpand,
                pstsTabBackground, pstsTabPaddingLeftRight, pstsTextAllCaps, pstsUnderlineColor, pstsUnderlineHeight;
        }
        public partial class Color { public static int background_tab_pressed; }
        public partial class Drawable { public static int pagerslidingtabstrip_background_tab; }
        public partial class Layout { public static int pagerslidingtabstrip_texttab; }
        public partial class String { public static int ApplicationName, Hello; }
        public partial class Styleable
        {
            public static int[] PagerSlidingTabStrip;
            public static int PagerSlidingTabStrip_pstsDividerColor, PagerSlidingTabStrip_pstsDividerPadding, PagerSlidingTabStrip_pstsIndicatorColor,
                PagerSlidingTabStrip_pstsIndicatorHeight, PagerSlidingTabStrip_pstsScrollOffset, PagerSlidingTabStrip_pstsShouldExpand,
                PagerSlidingTabStrip_pstsTabBackground, PagerSlidingTabStrip_pstsTabPaddingLeftRight, PagerSlidingTabStrip_pstsTextAllCaps,
                PagerSlidingTabStrip_pstsUnderlineColor, PagerSlidingTabStrip_pstsUnderlineHeight;
        }
    }
}

namespace Java.Lang
{
    /// <summary>
    /// Holds no number, so value?.ToString() in MapBuilder.CreateEvent records the type name, not
    /// the number a java.lang.Long would give.
    /// </summary>
    public sealed class Long : Object { }
}
