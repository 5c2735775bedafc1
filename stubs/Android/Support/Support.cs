// Stand-in for the Android support libraries' views and app classes (Android.Support.V4.View/.Widget, Android.Support.V7.App/.Widget): state only, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.StandIn;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object obj);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException();
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) => throw new NotSupportedException();
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();
    }

    public class ViewPager : ViewGroup
    {
        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public interface IOnPageChangeListener : Java.Lang.IJavaObject
        {
            void OnPageSelected(int position);
        }

        public class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
        {
            public virtual void OnPageSelected(int position) { }
        }

        PagerAdapter _adapter;
        int _current;
        readonly Dictionary<int, Java.Lang.Object> _items = new Dictionary<int, Java.Lang.Object>();
        readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();
        IOnPageChangeListener _listener;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        /// <summary>
        /// Any value is taken as is here, while the support library's ViewPager raises a limit
        /// below 1 to 1 and logs a warning; with 0, Populate would keep only the current page.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                {
                    _adapter.StartUpdate(this);
                    foreach (var kv in _items) _adapter.DestroyItem(this, kv.Key, kv.Value);
                    _adapter.FinishUpdate(this);
                    _items.Clear();
                }
                _adapter = value;
                _current = 0;
                if (_adapter != null) Populate();
            }
        }

        public int CurrentItem { get => _current; set => SetCurrentItem(value, true); }

        /// <summary>
        /// smoothScroll is ignored, since nothing is drawn; the support library's ViewPager
        /// animates the move to the page when it is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // An out-of-range item is ignored here, whereas the support library clamps it to the
            // first or last page and selects that page.
            if (_adapter == null || item < 0 || item >= _adapter.Count) return;
            bool changed = item != _current;
            _current = item;
            Populate();
            if (!changed) return;
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            _listener?.OnPageSelected(item);
            foreach (var l in _listeners.ToList()) l.OnPageSelected(item);
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener) => _listener = listener;

        void Populate()
        {
            int count = _adapter.Count;
            _adapter.StartUpdate(this);
            foreach (var kv in _items.Where(kv => Math.Abs(kv.Key - _current) > OffscreenPageLimit || kv.Key >= count).ToList())
            {
                _adapter.DestroyItem(this, kv.Key, kv.Value);
                _items.Remove(kv.Key);
            }
            for (int i = Math.Max(0, _current - OffscreenPageLimit); i <= Math.Min(count - 1, _current + OffscreenPageLimit); i++)
                if (!_items.ContainsKey(i)) _items[i] = _adapter.InstantiateItem(this, i);
            if (_items.TryGetValue(_current, out var cur)) _adapter.SetPrimaryItem(this, _current, cur);
            _adapter.FinishUpdate(this);
        }

        /// <summary>The current page's view (the one the screen shows).</summary>
        internal View CurrentPage =>
            _adapter != null && _items.TryGetValue(_current, out var obj) ? base.Children.FirstOrDefault(v => _adapter.IsViewFromObject(v, obj)) : null;
    }

    public static class MenuItemCompat
    {
        public interface IOnActionExpandListener : Java.Lang.IJavaObject
        {
            bool OnMenuItemActionCollapse(IMenuItem item);
            bool OnMenuItemActionExpand(IMenuItem item);
        }

        public static IMenuItem SetOnActionExpandListener(IMenuItem item, IOnActionExpandListener listener)
        {
            ((Android.Views.MenuItem)item).ExpandListener = listener;
            return item;
        }
        public static IMenuItem SetActionView(IMenuItem item, View view) => item.SetActionView(view);
        public static bool CollapseActionView(IMenuItem item) => item.CollapseActionView();
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    public class DrawerLayout : ViewGroup
    {
        public interface IDrawerListener : Java.Lang.IJavaObject
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
        }

        readonly HashSet<View> _open = new HashSet<View>();
        readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Children with a layout_gravity are drawers; the first other child is the content.</summary>
        internal IEnumerable<View> Drawers => base.Children.Where(c => c.LayoutGravity != null);
        internal bool IsOpen(View drawer) => _open.Contains(drawer);
        /// <summary>
        /// A view that is neither a drawer nor inside one maps to itself here, so IsDrawerOpen
        /// gives false and CloseDrawer does nothing; the support library's DrawerLayout throws
        /// IllegalArgumentException for a view that is not a sliding drawer.
        /// </summary>
        View DrawerFor(View v) => Drawers.FirstOrDefault(d => d == v || d.FindViewById(v.Id) == v) ?? v;

        public void SetDrawerListener(IDrawerListener listener) { _listeners.Clear(); if (listener != null) _listeners.Add(listener); }
        public bool IsDrawerOpen(View drawer) => _open.Contains(DrawerFor(drawer));
        public void CloseDrawer(View drawer) => Close(DrawerFor(drawer));

        /// <summary>
        /// Drawers open and close at once and listeners are told at once; the support library
        /// slides the drawer and reports only when the slide settles.
        /// </summary>
        void Open(View d)
        {
            if (d == null || !_open.Add(d)) return;
            foreach (var l in _listeners.ToList()) l.OnDrawerOpened(d);
        }

        void Close(View d)
        {
            if (d == null || !_open.Remove(d)) return;
            foreach (var l in _listeners.ToList()) l.OnDrawerClosed(d);
        }

        internal void Toggle() { var d = Drawers.FirstOrDefault(); if (d == null) return; if (_open.Contains(d)) Close(d); else Open(d); }
    }
}

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    /// <summary>The drawer ("hamburger") toggle of the action bar's home button.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        readonly Android.Support.V4.Widget.DrawerLayout _drawer;
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        { _drawer = drawerLayout; }
        public bool DrawerIndicatorEnabled { get; set; } = true;
        /// <summary>
        /// SyncState and OnConfigurationChanged do nothing, and the image and description ids are
        /// dropped; the support library's toggle uses them to draw the indicator and keep it
        /// matched to the drawer.
        /// </summary>
        public void SyncState() { }
        public void OnConfigurationChanged(Configuration newConfig) { }
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled) return false;
            // This acts on the first drawer child, whereas the support library's toggle opens or
            // closes the drawer at the start edge.
            _drawer.Toggle();
            return true;
        }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerClosed(View drawerView) { }
    }
}

namespace Android.Support.V7.App
{
    using View = Android.Views.View;

    public abstract class ActionBar : Java.Lang.Object
    {
        public interface ITabListener : Java.Lang.IJavaObject
        {
            void OnTabSelected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabUnselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
        }

        public abstract class Tab : Java.Lang.Object
        {
            public abstract int Position { get; }
            public abstract string Text { get; }
            public abstract Tab SetText(string text);
            public abstract Tab SetTabListener(ITabListener listener);
        }

        public abstract View CustomView { get; }
        public abstract string Title { get; set; }
        public abstract string Subtitle { get; set; }
        public abstract int NavigationMode { get; set; }
        public abstract bool IsShowing { get; }
        public abstract int TabCount { get; }
        public abstract int SelectedNavigationIndex { get; }
        public abstract void SetCustomView(int resId);
        public abstract void SetDisplayShowCustomEnabled(bool enabled);
        public abstract void SetDisplayShowTitleEnabled(bool enabled);
        public abstract void SetDisplayHomeAsUpEnabled(bool enabled);
        public abstract void SetDisplayShowHomeEnabled(bool enabled);
        public abstract void SetDisplayUseLogoEnabled(bool enabled);
        public abstract Tab NewTab();
        public abstract void AddTab(Tab tab);
        public abstract void RemoveAllTabs();
        public abstract void SetSelectedNavigationItem(int position);
    }

    /// <summary>The action bar of an AppCompat activity (custom view, title bits, tabs).</summary>
    sealed class ActionBarImpl : ActionBar
    {
        readonly Android.App.Activity _activity;
        View _custom;
        readonly List<TabImpl> _tabs = new List<TabImpl>();
        int _selected = -1;
        public ActionBarImpl(Android.App.Activity activity) { _activity = activity; }

        internal bool ShowCustom, ShowTitle = true, HomeAsUp;
        public override View CustomView => _custom;
        public override string Title { get; set; }
        public override string Subtitle { get; set; }
        public override int NavigationMode { get; set; }
        public override bool IsShowing => Visible;
        internal bool Visible = true;
        internal IReadOnlyList<TabImpl> Tabs => _tabs;
        public override int TabCount => _tabs.Count;
        public override int SelectedNavigationIndex => _selected;
        public override void SetCustomView(int resId) => _custom = LayoutInflater.From(_activity).Inflate(resId, null);
        public override void SetDisplayShowCustomEnabled(bool enabled) => ShowCustom = enabled;
        public override void SetDisplayShowTitleEnabled(bool enabled) => ShowTitle = enabled;
        public override void SetDisplayHomeAsUpEnabled(bool enabled) => HomeAsUp = enabled;
        public override void SetDisplayShowHomeEnabled(bool enabled) { }
        public override void SetDisplayUseLogoEnabled(bool enabled) { }
        public override Tab NewTab() => new TabImpl();
        public override void AddTab(Tab tab)
        {
            var t = (TabImpl)tab;
            t.Index = _tabs.Count;
            _tabs.Add(t);
            if (_selected < 0) SetSelectedNavigationItem(0);
        }
        public override void RemoveAllTabs() { _tabs.Clear(); _selected = -1; }
        public override void SetSelectedNavigationItem(int position)
        {
            if (position == _selected || position < 0 || position >= _tabs.Count) return;
            var old = _selected;
            _selected = position;
            if (old >= 0 && old < _tabs.Count) _tabs[old].Listener?.OnTabUnselected(_tabs[old], null);
            _tabs[position].Listener?.OnTabSelected(_tabs[position], null);
        }

        internal sealed class TabImpl : Tab
        {
            internal int Index;
            internal ITabListener Listener;
            string _text;
            public override int Position => Index;
            public override string Text => _text;
            public override Tab SetText(string text) { _text = text; return this; }
            public override Tab SetTabListener(ITabListener listener) { Listener = listener; return this; }
        }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBarImpl _bar;
        public AppCompatActivity() { }
        public ActionBar SupportActionBar => _bar ??= new ActionBarImpl(this);
        internal ActionBarImpl Bar => (ActionBarImpl)SupportActionBar;
        public virtual bool OnSupportNavigateUp() => false;
    }

    public class ActionBarActivity : AppCompatActivity { }

    public class AlertDialog : Android.App.AlertDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
    }
}

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }

    /// <summary>The action bar's search field: a query text view (id search_src_text) whose changes go to the listener.</summary>
    public class SearchView : LinearLayout
    {
        public interface IOnQueryTextListener : Java.Lang.IJavaObject
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }

        public interface IOnCloseListener : Java.Lang.IJavaObject { }

        readonly EditText _query;
        IOnQueryTextListener _listener;

        public SearchView(Context context) : base(context)
        {
            _query = new EditText(context) { Id = AppResources.Id("id", "search_src_text") };
            _query.TextChanged += (s, e) => _listener?.OnQueryTextChange(_query.Text);
            _query.EditorAction += (s, e) => { if (_listener?.OnQueryTextSubmit(_query.Text) != true) e.Handled = false; };
            AddView(_query);
        }

        public string QueryHint { get => _query.Hint; set => _query.Hint = value; }
        public string Query => _query.Text;
        public int InputType { get => (int)_query.InputType; set => _query.InputType = (Android.Text.InputTypes)value; }
        public void SetOnQueryTextListener(IOnQueryTextListener listener) => _listener = listener;
        /// <summary>
        /// The listener is dropped, so nothing is notified on close; the support library's
        /// SearchView keeps it and calls it when the view closes.
        /// </summary>
        public void SetOnCloseListener(IOnCloseListener listener) { }
        public void SetQuery(string query, bool submit)
        {
            _query.Text = query ?? "";
            // Submission happens even for an empty query here; the support library's SearchView
            // submits only a non-empty query.
            if (submit) _listener?.OnQueryTextSubmit(_query.Text);
        }
    }
}

namespace Android.Support.V7.Appcompat
{
    /// <summary>The AppCompat library's resource ids (same values as the app's).</summary>
    public partial class Resource
    {
        public partial class Id
        {
            public static int search_src_text;
            static Id() { search_src_text = AppResources.Id("id", "search_src_text"); }
        }
    }
}
