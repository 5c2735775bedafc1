/*
 * Shows the user's attendance history as a list with a protocol header, a three-tab period strip,
 * and a search box in the action bar. AttendanceRequest loads the account, writes the current app
 * version onto it when it differs, fetches the history, records whether it is empty and asks the
 * activity to rebuild the options menu. SetLayout then creates the HistoryListAdapter. The
 * adapter's Filter takes both the search text and the period Filter, so tab changes, query
 * changes, search close and action collapse each call it while keeping the other value.
 * RefreshLayout then toggles the notice views from the adapter's VisibleItems count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using SearchView = Android.Support.V7.Widget.SearchView;
using Filter = Torbevan.C2M2.Data.Model.Filter;
using Library.Android.Widget.PagerSlidingTabStrip;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/History", Icon="@drawable/ActionBarHistory")]
    [Request(RequestOnResume = true, FinishOnCancel = true)]
    public class HistoryScreen : AttendanceFragment
    {
        #region Fields

        private IAttendanceManager _historyManager;
        private IAccountManager _accountManager;
        private LinearLayout _protocolLayout;
        private TextView _protocolTitleTextView;
        private TextView _protocolTextView;
        private ListView _attendanceListView;
        private TextView _noticeView;
        private TextView _noticeNoRecordsView;
        private ViewPager _viewPager;
        private View _headerView;
        private TabView _tabs;
        /// <summary>
        /// Set by AttendanceRequest and read by OnCreateOptionsMenu and SetLayout. It starts false,
        /// so a menu built before the request finishes includes the search view.
        /// </summary>
        private bool _noAttendances;

        private SearchView _searchView;
        private LinearLayout _moreInformation;
        protected IList<Attendance> _attendanceHistoryList;
        protected string _attendanceHistoryListJSON;
        protected string _protocol;

        private IMenuItem _menuItem;

        #endregion

        #region Attribute

        /// <summary>
        /// Holds the selected period, which starts at Last7 to match the first tab. Every
        /// Adapter.Filter call passes it along with the query.
        /// </summary>
        public Filter Filter { get; set; }

        private HistoryListAdapter Adapter { get; set; }

        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // This is set before any view exists, so the first SetLayout filters by the first
            // tab's period.
            Filter = Filter.Last7;
            // Without HasOptionsMenu the framework never calls OnCreateOptionsMenu for this
            // fragment.
            HasOptionsMenu = true;
            _historyManager = ManagerFactory.AttendanceManager;
            _accountManager = ManagerFactory.AccountManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ScreenHistory, null);
            // The tab header is inflated here so OnInjectViews can add it to the list and find the
            // protocol and tab controls inside it.
            _headerView = inflater.Inflate(Resource.Layout.TabHistory, null);

            return view;
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _noticeNoRecordsView = view.FindViewById<TextView>(Resource.Id.NoticeNoRecords);
            _attendanceListView = view.FindViewById<ListView>(Resource.Id.HistoryListView);
            // The header is added with no data and as not selectable, so tapping the protocol
            // header is not treated as an item click.
            _attendanceListView.AddHeaderView(_headerView, null, false);
            _protocolLayout = _headerView.FindViewById<LinearLayout>(Resource.Id.ProtocolLayout);
            _protocolTitleTextView = _headerView.FindViewById<TextView>(Resource.Id.ProtocolTitle);
            _protocolTextView = _headerView.FindViewById<TextView>(Resource.Id.Protocol);
            _noticeView = _headerView.FindViewById<TextView>(Resource.Id.Notice);
            _moreInformation = _headerView.FindViewById<LinearLayout>(Resource.Id.MoreInformation);
            _viewPager = _headerView.FindViewById<ViewPager>(Resource.Id.ViewPager);
            // The pager's three titles become the strip's tabs. Pages 0, 1 and 2 map to Last7,
            // Last15 and Last30 in _tabs_PageSelected.
            _viewPager.Adapter = new DummyPagerAdapter(new[] { GetString(Resource.String.Seven), GetString(Resource.String.Fifteen), GetString(Resource.String.Thirty) });
            _tabs = _headerView.FindViewById<TabView>(Resource.Id.PagerSlidingTabStrip);
            _tabs.SetViewPager(_viewPager);
            _tabs.PageSelected += _tabs_PageSelected;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.AttendanceHistoryMenu, menu);
            _menuItem = menu.FindItem(Resource.Id.Search);

            // With an empty history, the search item is hidden and the tab strip removed.
            // Otherwise a SearchView is built and set as the item's action view.
            if (!_noAttendances)
            {
                // The expand listener brings back the period-filtered list and clears the query
                // when the search action collapses.
                MenuItemCompat.SetOnActionExpandListener(_menuItem, new ActionExpandListener(this));

                _searchView = new SearchView(Activity);
                _searchView.QueryHint = GetString(Resource.String.HistorySearchHint);
                _searchView.SetOnQueryTextListener(new QueryTextListener(this));
                _searchView.SetOnCloseListener(new CloseListener(this));

                // search_src_text is the SearchView's inner text field. Its text is set to white
                // and its hint to the action bar icon colour.
                var searchTextView = (TextView)_searchView.FindViewById(Resource.Id.search_src_text);
                searchTextView.SetTextColor(Color.White);
                searchTextView.SetHintTextColor(Resources.GetColor(Resource.Color.ActionBarIconColor));

                MenuItemCompat.SetActionView(_menuItem, _searchView);
            }
            else
            {
                _menuItem.SetVisible(false);
                _tabs.Visibility = ViewStates.Gone;
            }
        }



        public override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override async Task AttendanceRequest()
        {
            var account = await _accountManager.GetAccountAsync();

            // The version string from resources is saved onto the account only when it differs, so
            // an unchanged version causes no save.
            var accVersion = Resources.GetString(Resource.String.Version);
            if (account.AppVersion != accVersion)
            {
                account.AppVersion = accVersion;
                await _accountManager.SaveAccountAsync(account);
            }

            var history = await _historyManager.GetAttendanceHistoryAsync(account);

            // SupportInvalidateOptionsMenu makes OnCreateOptionsMenu run again with the new flag,
            // showing or hiding the search item and the tabs.
            _noAttendances = history.Attendances.Count() <= 0;
            Activity.SupportInvalidateOptionsMenu();

            _protocol = history.Protocol;
            _attendanceHistoryList = history.Attendances.ToList();

            // SetLayout runs before Attendance and Account are assigned, so it works only from the
            // values passed to it.
            SetLayout(_protocol, _attendanceHistoryList);

            Attendance = history;
            Account = account;
            Attendance = history;
        }

        /// <summary>
        /// Shows the notice when the filtered adapter has visible items, and otherwise the
        /// no-records text. It also enables the search view, so it needs _searchView to have been
        /// created by OnCreateOptionsMenu.
        /// </summary>
        private void RefreshLayout()
        {
            bool visibleItems = Adapter.VisibleItems > 0;
            _noticeView.Visibility = visibleItems ? ViewStates.Visible : ViewStates.Gone;
            _noticeNoRecordsView.Visibility = visibleItems ? ViewStates.Gone : ViewStates.Visible;
            _noticeNoRecordsView.Text = GetString(Resource.String.HistoryAttendancesNotFound);

            _searchView.Enabled = true;
            _searchView.Clickable = true;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        private void _tabs_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Positions other than 0, 1 and 2 leave Filter unchanged.
            switch (e.Position)
            {
                case 0:
                    Filter = Filter.Last7;
                    break;
                case 1:
                    Filter = Filter.Last15;
                    break;
                case 2:
                    Filter = Filter.Last30;
                    break;
            }
            // The current query is kept, so switching tabs narrows by period without clearing the
            // search text.
            Adapter.Filter(_searchView.Query, Filter);
            RefreshLayout();
            _tabs.NotifyDataSetChanged();
        }

        private void SetLayout(string protocol, IList<Attendance> attendanceHistoryList)
        {
            // Each request replaces the adapter with a new one built over the fresh list, and the
            // list view is passed to it as well.
            Adapter = new HistoryListAdapter(Activity, _attendanceListView, attendanceHistoryList);
            _attendanceListView.Adapter = Adapter;
            _protocolTitleTextView.Text = Resources.GetString(Resource.String.HistoryProtocolTextViewTitle);
            _protocolTextView.Text = protocol;

            // These two lines set visibility from whether the full history is empty. When records
            // exist, RefreshLayout below overrides them using the filtered count. For example,
            // records outside the first tab's period give the no-records text.
            _noticeView.Visibility = _noAttendances ? ViewStates.Gone : ViewStates.Visible;
            _noticeNoRecordsView.Visibility = _noAttendances ? ViewStates.Visible : ViewStates.Gone;

            // The empty query combined with the current period makes the first display match the
            // selected tab.
            Adapter.Filter(string.Empty, Filter);

            // RefreshLayout uses _searchView, which OnCreateOptionsMenu builds only when there are
            // attendances.
            if (!_noAttendances)
                RefreshLayout();
        }

        /// <summary>
        /// Both callbacks return true so the search action may expand and collapse. On collapse,
        /// the list returns to the period filter alone, and the query and focus are cleared.
        /// </summary>
        public class ActionExpandListener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
        {
            private readonly HistoryScreen _screen;

            public ActionExpandListener(HistoryScreen screen)
            {
                _screen = screen;
            }

            public bool OnMenuItemActionCollapse(IMenuItem item)
            {
                // These checks cover a collapse that happens before SetLayout has created the
                // adapter.
                if (_screen == null || _screen.Adapter == null)
                    return true;

                _screen.Adapter.Filter(string.Empty, _screen.Filter);
                _screen.RefreshLayout();
                // Passing false for submit clears the text without firing a submit.
                _screen._searchView.SetQuery("", false);
                _screen._searchView.ClearFocus();
                return true;
            }

            public bool OnMenuItemActionExpand(IMenuItem item)
            {
                return true;
            }
        }

        public class CloseListener : Java.Lang.Object, SearchView.IOnCloseListener
        {
            private readonly HistoryScreen _screen;

            public CloseListener(HistoryScreen screen)
            {
                _screen = screen;
            }

            public bool OnClose()
            {
                // Returning false lets the SearchView carry out its default close behaviour after
                // the list is reset to the period filter.
                if (_screen == null || _screen.Adapter == null)
                    return false;

                _screen.Adapter.Filter(string.Empty, _screen.Filter);
                _screen.RefreshLayout();
                return false;
            }
        }

        /// <summary>
        /// Text changes and submits both go through Filter, so the list narrows as the user types.
        /// </summary>
        public class QueryTextListener : Java.Lang.Object, SearchView.IOnQueryTextListener
        {
            private readonly HistoryScreen _screen;

            public QueryTextListener(HistoryScreen screen)
            {
                _screen = screen;
            }

            public bool OnQueryTextChange(string newText)
            {
                return Filter(newText);
            }

            public bool OnQueryTextSubmit(string query)
            {
                return Filter(query);
            }

            private bool Filter(string query)
            {
                // Returns false, meaning not handled, while there is no adapter yet. Otherwise it
                // returns the adapter's own result.
                if (_screen == null || _screen.Adapter == null)
                    return false;

                var resultFilter = _screen.Adapter.Filter(query, _screen.Filter);
                _screen.RefreshLayout();
                return resultFilter;
            }
        }
    }
}
