/*
 * Lists the attendance options loaded from resources and routes a tapped option to its target
 * screen. A tap fetches the account and awaits the blockage manager before AttendanceResult runs.
 * A missing account leads to registration. A 14-character CpfCnpj with a CNPJ entry switches to
 * that screen. Otherwise the option either opens its screen directly or first goes through the
 * facility picker. Results come back through OnActivityResult by request code, and _attendance
 * remembers the chosen option across these round trips and saved state. An action-bar search
 * filters the adapter, hiding the logo and call-me content while it is expanded.
 */
namespace Syteto.PocketAgency.Android.UI.Screens
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.Content.Res;
    using global::Android.Graphics;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;
    using global::Android.Support.V4.App;
    using global::Android.Support.V4.View;
    using global::Android.Support.V7.Widget;
    using Syteto.PocketAgency.Contract.Managers;
    using Syteto.PocketAgency.Android.Extensions;
    using Syteto.PocketAgency.Android.UI.Adapters;
    using Syteto.PocketAgency.Android.UI.Extensions;
    using Syteto.PocketAgency.Android.UI.Fragments;
    using Newtonsoft.Json;
    using Torbevan.C2M2.Data.Model;
    using Debt = Torbevan.C2M2.Data.Model.Debt;
    using Filter = Torbevan.C2M2.Data.Model.Filter;
    using SearchView = global::Android.Support.V7.Widget.SearchView;


    [Fragment(Label = "@string/Attendance", Menu = Resource.Menu.AttendanceScreen, Icon = "@drawable/ActionBarAttendance")]
    public class AttendanceScreen : BaseFragment
    {
        // ReSharper disable InconsistentNaming
        #region Fields

        private const int AccountRegistrationCode = 1000;
        /// <summary>
        /// Request codes matched in OnActivityResult; they must stay distinct from one another.
        /// </summary>
        private const int FacilitiesCode = 1001;
        private const int CancelRequestCode = 10009;
        private const int ProceedResultCode = 2005;
        private const int CancelResultCode = 2004;

        private TextView _noticeTextView;

        private IBlockageManager _blockageManager;
        private IAccountManager _accountManager;
        private ListView _attendanceListView;
        /// <summary>
        /// The option picked last. Registration, facility and cancel results are routed against it,
        /// and it is saved under "Attendance".
        /// </summary>
        private AttendanceListItem _attendance;
        private SearchView _searchView;
        private TextView _noticeNoRecordsView;
        private IMenuItem _menuItem;
        private List<AttendanceListItem> _attendances;
        private View _logoView;
        private LinearLayout _logoContentLayout;
        private View _callMeButtonView;
        private LinearLayout _callMeContentLayout;


        #endregion

        #region Properties

        public Filter Filter { get; set; }
        private AttendanceListAdapter Adapter { get; set; }

        #endregion

        #region Actions

        /// <inheritdoc />
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Restores the remembered option before any result can arrive that needs it.
            OnRestoreInstanceState(savedInstanceState);
            _accountManager = Syteto.PocketAgency.Android.ManagerFactory.AccountManager;
            _blockageManager = Syteto.PocketAgency.Android.ManagerFactory.BlockageManager;
            HasOptionsMenu = true;
        }

        /// <inheritdoc />
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated without a parent; the logo and call-me views become list header and footer
            // in AfterViews.
            var view = inflater.Inflate(Resource.Layout.AttendanceScreen, null);
            _logoView = inflater.Inflate(Resource.Layout.AttendanceLogo, null);
            _callMeButtonView = inflater.Inflate(Resource.Layout.CallMeRow, null);
            AfterViews(view);

            HasOptionsMenu = true;

            return view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.AttendanceScreen, menu);
            _menuItem = menu.FindItem(Resource.Id.action_search);
            MenuItemCompat.SetOnActionExpandListener(_menuItem, new ActionExpandListener(this));

            // A new SearchView is built each time the menu is created and installed as the search
            // item's action view. OnPrepareOptionsMenu relies on this having run first.
            _searchView = new SearchView(Activity);
            _searchView.QueryHint = "Nome ou descrição do serviço";
            _searchView.SetOnQueryTextListener(new QueryTextListener(this));
            _searchView.SetOnCloseListener(new CloseListener(this));

            // The search view's own text field, as the other search screens find it.
            var searchText = (TextView)_searchView.FindViewById(Resource.Id.search_src_text);
            searchText.SetTextColor(Color.White);
            searchText.SetHintTextColor(Resources.GetColor(Resource.Color.Whitesmoke));
            MenuItemCompat.SetActionView(_menuItem, _searchView);
        }
        
        /// <inheritdoc />
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            base.OnPrepareOptionsMenu(menu);
            _searchView.SetQuery("", false);
        }
        
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Only stored once an option has been picked.
            if (_attendance != null)
                outState.PutParcelable("Attendance", _attendance);
        }

        #endregion

        #region Methods

        private void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            if (savedInstanceState == null)
                return;

            // The as-cast leaves null when the entry is missing or of another type.
            _attendance = savedInstanceState.GetParcelable("Attendance") as AttendanceListItem;
        }

        

        private void AfterViews(View view)
        {
            
            _noticeNoRecordsView = view.FindViewById<TextView>(Resource.Id.NoRecordsTextView);
            _attendanceListView = view.FindViewById<ListView>(Resource.Id.AttendanceListView);
            _attendanceListView.ItemClick += AttendanceListItemClick;
            // The header and footer are added before the adapter is assigned, since older Android
            // versions reject AddHeaderView after an adapter is set. Passing false keeps them from
            // being selectable.
            _attendanceListView.AddHeaderView(_logoView, null, false);
            _attendanceListView.AddFooterView(_callMeButtonView, null, false);
            _logoContentLayout = _logoView.FindViewById<LinearLayout>(Resource.Id.logoContent);

            _callMeContentLayout = _callMeButtonView.FindViewById<LinearLayout>(Resource.Id.contentCallMeButton);

            var callMeButton = _callMeButtonView.FindViewById<Button>(Resource.Id.CallMeButton);
            callMeButton.Click += CallMeButton_Click;
            
            // The adapter receives every option from AttendanceListItem.GetAllItems and does the
            // search filtering.
            Adapter = new AttendanceListAdapter(Activity, _attendanceListView, AttendanceListItem.GetAllItems(Activity));

            _attendanceListView.Adapter = Adapter;

            addHeaderList();
        }

        /// <summary>
        /// Async event handler; the account is serialized as-is, so a null account becomes JSON
        /// "null".
        /// </summary>
        private async void CallMeButton_Click(object sender, EventArgs e)
        {
            var account = await _accountManager.GetAccountAsync();

            var intent = new Intent();
            intent.SetClassName(Activity, typeof(CallMeScreen));
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(account));
            StartFragment(intent);
        }


        /// <summary>
        /// The blockage manager is awaited before routing. The search is then collapsed and the
        /// keyboard hidden, so the list returns to its unfiltered state.
        /// </summary>
        private async void AttendanceListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var account = await _accountManager.GetAccountAsync();

            var attendance = Adapter[e.Position];
            await _blockageManager.ExecuteAsync();
            AttendanceResult(attendance, account);
            MenuItemCompat.CollapseActionView(_menuItem);
            HideKeyboard();
        }

        /// <summary>
        /// Example: an account whose CpfCnpj has 14 characters, the length of a CNPJ, uses
        /// ValidScreen["CNPJ"] when that key exists. An 11-character CPF falls through to the
        /// facility check.
        /// </summary>
        private void AttendanceResult(AttendanceListItem attendance, Account account)
        {
            // Stored first so AccountRegistrationResult and the facility result can reuse the same
            // option.
            _attendance = attendance;

            if (account == null)
            {
                StartAccountRegistrationScreen(attendance);
                return;
            }

            if (attendance.ValidScreen.ContainsKey("CNPJ") && (account.CpfCnpj.Length == 14))
            {
                // This overwrites Screen on the item object itself, so the change stays on that
                // instance.
                attendance.Screen = attendance.ValidScreen["CNPJ"];
                StartScreen(attendance, account);
            }
            else if (attendance.ShowFacilityScreen == false)
            {
                StartScreen(attendance, account);
            }
            else
            {
                StartFacilitiesScreen(attendance);
            }
        }

        protected virtual void CancelRequestAlert(Intent data)
        {
            // Only the PowerOutage option passes through the cancel-request dialog. Every other
            // option goes straight on with the facility picker's data.
            if (_attendance.Name != "PowerOutage")
            {
                FacilitiesResult(data);
                return;
            }

            var accountJSON = data.GetStringExtra("AccountJSON");
            var facilityJSON = data.GetStringExtra("FacilityJSON");

            // Forwards the account and facility JSON so that the dialog's result can be handled by
            // FacilitiesResult like a picker result.
            var intent = new Intent();
            intent.PutExtra("AccountJSON", accountJSON);
            intent.PutExtra("FacilityJSON", facilityJSON);
            intent.SetClassName(Activity, typeof(CancelAttendanceRequestAlert));
            StartDialogForResult(intent, CancelRequestCode);
        }

        private void StartScreen(AttendanceListItem attendance, Account acount)
        {
            var intent = new Intent();
            // Screen must hold a type name that Type.GetType can resolve.
            intent.SetClassName(Activity, Type.GetType(attendance.Screen));
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(acount));
            intent.PutExtra("ActionBarIcon", attendance.Icon);
            intent.PutExtra("ActionBarTitle", attendance.Title);
            intent.PutExtra("AttendanceType", attendance.AttendanceType);

            StartFragment(intent);
        }

        private void StartAccountRegistrationScreen(AttendanceListItem attendance)
        {
            var intent = new Intent();
            intent.SetClassName(Activity, typeof (AccountScreen));
            intent.PutExtra("ActionBarTitle", attendance.Title);
            intent.PutExtra("ActionBarIcon", attendance.Icon);
            // The outcome returns as AccountRegistrationCode and is handled by
            // AccountRegistrationResult.
            StartFragmentForResult(intent, AccountRegistrationCode);
        }

        private void StartFacilitiesScreen(AttendanceListItem attendance)
        {
            var intent = new Intent();
            // The target screen type must carry a FragmentAttribute. When its Label is set, that
            // resource string replaces the option's Title as the picker's title.
            var screenAttributes = (FragmentAttribute)Attribute.GetCustomAttribute(Type.GetType(attendance.Screen), typeof(FragmentAttribute), false);
            intent.SetClassName(Activity, typeof(FacilityScreen));
            intent.PutExtra("ActionBarTitle", screenAttributes.Label == null ? attendance.Title : GetString(FragmentAttribute.GetResourceId(screenAttributes.Label, this)));
            intent.PutExtra("ActionBarIcon", attendance.Icon);
            intent.PutExtra("Attendance", attendance.Name);
            intent.PutExtra("AttendanceType", attendance.AttendanceType);
            StartFragmentForResult(intent, FacilitiesCode);
        }

        private void StartAttendanceScreen(Install facility, Account account)
        {
            var intent = new Intent();
            var accountJSON = JsonConvert.SerializeObject(account);
            intent.PutExtra("AccountJSON", accountJSON);
            intent.PutExtra("FacilityJSON", JsonConvert.SerializeObject(facility));
            // Opens the screen of the remembered _attendance, not of any option passed in, so
            // _attendance must already be set.
            intent.SetClassName(Activity, Type.GetType(_attendance.Screen));
            StartFragment(intent);
        }

        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Any result other than Ok is dropped for every request code.
            if (resultCode != Result.Ok)
                return;

            switch (requestCode)
            {
                case AccountRegistrationCode:
                    AccountRegistrationResult(data);
                    break;

                case FacilitiesCode:
                    // A facility pick may first show the cancel-request dialog; see
                    // CancelRequestAlert.
                    CancelRequestAlert(data);
                    break;

                case CancelRequestCode:
                    if (resultCode == Result.Ok)
                        FacilitiesResult(data);
                    break;
            }
        }

        private void FacilitiesResult(Intent data)
        {
            if (data == null)
                return;

            var account = JsonConvert.DeserializeObject<Account>(data.GetStringExtra("AccountJSON"));
            var facility = JsonConvert.DeserializeObject<Install>(data.GetStringExtra("FacilityJSON"));

            // Stops silently without a facility, or when the account lacks a customer id or mobile
            // number.
            if (facility == null || string.IsNullOrEmpty(account.CustomerId) || string.IsNullOrEmpty(account.MobileNumber))
                return;

            StartAttendanceScreen(facility, account);
        }

        /// <summary>
        /// Re-reads the stored account after registration. If it is still missing, nothing happens;
        /// otherwise the remembered option is routed again.
        /// </summary>
        private async void AccountRegistrationResult(Intent data)
        {
            var account = await _accountManager.GetAccountAsync();

            if (account == null)
            {
                return;
            }

            AttendanceResult(_attendance,account);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Starts page tracking, which OnStop ends for the same fragment.
            Syteto.PocketAgency.Android.AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            Syteto.PocketAgency.Android.AnalyticsAdapter.Tracker.StopTrack(this);
        }

        private void RefreshLayout(bool hasQuery = false)
        {
            // The no-records notice is shown only when the filter leaves no visible items.
            var hasItems = Adapter.VisibleItems > 0;

            _noticeNoRecordsView.Visibility = hasItems ? ViewStates.Gone : ViewStates.Visible;
            _noticeNoRecordsView.Text = GetString(Resource.String.NoResultsFound);
            _searchView.Enabled = true;
            _searchView.Clickable = true;            
            
        }

        private void addHeaderList()
        {
            // Only the inner layouts are toggled; the header and footer views stay attached to the
            // list.
            _logoContentLayout.Visibility = ViewStates.Visible;
            _callMeContentLayout.Visibility = ViewStates.Visible;

        }
        private void removeHeaderList()
        {
            _logoContentLayout.Visibility = ViewStates.Gone;
            _callMeContentLayout.Visibility = ViewStates.Gone;
        }
        #endregion

        #region Sub Classes

        /// <summary>
        /// Expanding the search hides the header and footer content. Collapsing restores it, clears
        /// the filter and query, updates the notice and drops focus. Both handlers return true so
        /// the expand or collapse goes ahead.
        /// </summary>
        public class ActionExpandListener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
        {
            private readonly AttendanceScreen _screen;

            public ActionExpandListener(AttendanceScreen screen)
            {
                _screen = screen;
            }

            public bool OnMenuItemActionCollapse(IMenuItem item)
            {
                // Without a screen or adapter, the collapse is still allowed and nothing is reset.
                if (_screen == null || _screen.Adapter == null)
                    return true;

                _screen.addHeaderList();
                _screen.Adapter.Filter(null);
                _screen.RefreshLayout();
                _screen._searchView.SetQuery("", false);
                _screen._searchView.ClearFocus();
                return true;
            }

            public bool OnMenuItemActionExpand(IMenuItem item)
            {
                _screen.removeHeaderList();
                return true;
            }
        }

        public class CloseListener : Java.Lang.Object, SearchView.IOnCloseListener
        {
            private readonly AttendanceScreen _screen;

            public CloseListener(AttendanceScreen screen)
            {
                _screen = screen;
            }

            /// <summary>
            /// Returning false lets SearchView run its own close handling after the filter is
            /// cleared.
            /// </summary>
            public bool OnClose()
            {
                if (_screen == null || _screen.Adapter == null)
                    return false;

                _screen.Adapter.Filter(null);
                _screen.RefreshLayout();

                return false;
            }
        }

        public class QueryTextListener : Java.Lang.Object, SearchView.IOnQueryTextListener
        {
            private readonly AttendanceScreen _screen;

            public QueryTextListener(AttendanceScreen screen)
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

            /// <summary>
            /// Shared by text changes and submits, so each keystroke refilters. The adapter's
            /// result is returned as whether the event was handled.
            /// </summary>
            private bool Filter(string query)
            {
                if (_screen == null || _screen.Adapter == null)
                    return false;
                var value = _screen.Adapter.Filter(query);
                _screen.RefreshLayout(!string.IsNullOrEmpty(query));
                return value;
            }
        }

        #endregion

        // ReSharper restore InconsistentNaming
    }
}
