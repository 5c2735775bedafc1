/*
 * Lists the user's installations so one can be chosen. The choice is stored as the default and
 * returned to the caller through FinishWithResult with JSON extras. OnStart loads the account,
 * updates its stored app version and fetches the installations, then builds a list adapter limited
 * by ListLimit. A numeric search view in the filter menu item narrows the adapter through nested
 * listeners, and each of them calls RefreshLayout so the header text matches what is visible. The
 * footer opens FacilityRequestScreen for another address, and its result either replaces the list
 * with the one returned installation or is rebuilt as an exception and reported.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Torbevan.C2M2.Data.Model;
using Java.Lang;
using Newtonsoft.Json;
using Fragment = Android.Support.V4.App.Fragment;
using Debug = System.Diagnostics.Debug;
using SearchView = Android.Support.V7.Widget.SearchView;
using Result = Android.App.Result;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Facilities", Icon = "@drawable/ActionBarAttendance", Menu = Resource.Menu.Filter)]
    [Request(RequestOnResume = true, FinishOnCancel = true)]
    public partial class FacilityScreen : RequestFragment
    {
        /// <summary>
        /// Passed to FacilityListAdapter as its list limit.
        /// </summary>
        private const int ListLimit = 5;

        /// <summary>
        /// Matches the result of FacilityRequestScreen in OnActivityResult.
        /// </summary>
        private const int FacilityRequestCode = 2000;

        /// <summary>
        /// Header text shown while at least one item is visible.
        /// </summary>
        private int _labelFacilities = Resource.String.ChooseFacility;

        private IFacilityManager _facilityManager;
        private IAccountManager _accountManager;
        private TextView _noticeTextView;
        private TextView _attendanceNoticeTextView;
        private ListView _facilityListView;
        private View _footerAnotherAddressView;
        private TextView _anotherAddressTextView;
        private View _headerView;
        private LinearLayout _moreInformation;
        private IMenuItem _menuItem;
        private Account _account;
        private SearchView _searchView;
        private string _attendanceType;
        /// <summary>
        /// Set once a FacilityRequestScreen result arrives, whether it succeeded or failed. From
        /// then on OnStart stops reloading, so the adapter keeps the list set from that result.
        /// </summary>
        private bool _isFacilityRequest;
        private List<Install> _facilities;

        /// <summary>
        /// Null until SetLayout runs, which is why every listener checks it before filtering.
        /// </summary>
        private FacilityListAdapter Adapter { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _facilityManager = ManagerFactory.FacilityManager;
            _accountManager = ManagerFactory.AccountManager;
            HasOptionsMenu = true;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Screen_Facility, null);
            // The header and footer are inflated here so OnInjectViews can find their child views
            // and attach them to the list.
            _headerView = inflater.Inflate(Resource.Layout.ListItem_MoreInformation, null);
            _footerAnotherAddressView = inflater.Inflate(Resource.Layout.ListItem_RequestAnotherAddress, null);
            
            return view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.Filter, menu);
            _menuItem = menu.FindItem(Resource.Id.action_filter);
            // The expand listener clears the filter when the search collapses.
            MenuItemCompat.SetOnActionExpandListener(_menuItem, new ActionExpandListener(this));

            _searchView = new SearchView(Activity);
            // Number input, so the search accepts digits.
            _searchView.InputType = (int)InputTypes.ClassNumber;
            _searchView.QueryHint = GetString(Resource.String.SearchFacilityHint);
            _searchView.SetOnQueryTextListener(new QueryTextListener(this));

            // Looks up the support library's internal search text view by its id so the text and
            // hint colours can be set.
            var textView = (TextView)_searchView.FindViewById(global::Android.Support.V7.Appcompat.Resource.Id.search_src_text);
            textView.SetTextColor(Color.White);
            textView.SetHintTextColor(Resources.GetColor(Resource.Color.text_hint));

            MenuItemCompat.SetActionView(_menuItem, _searchView);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            base.OnPrepareOptionsMenu(menu);

            // Each menu preparation clears the query without submitting it.
            _searchView.SetQuery(string.Empty, false);
        }

        public override async void OnStart()
        {
            base.OnStart();

            AnalyticsAdapter.Tracker.StartTrackPageView(this);

            if (!_isFacilityRequest)
            {
                await MakeRequestAsync(async () =>
                    {
                        #region Step 1: Recupera a conta

                        // Step 1 loads the account and saves it only when its AppVersion differs
                        // from the UIVersion string resource, so repeated starts do not write it
                        // again.
                        _account = await _accountManager.GetAccountAsync();
                        
                        var UIVersion = Resources.GetString(Resource.String.UIVersion);
                        
                        if (_account.AppVersion != UIVersion)
                        {
                            _account.AppVersion = UIVersion;
                            await _accountManager.SaveAccountAsync(_account);
                        }

                        #endregion

                        #region Step 2: Busca as instalações

                        // Step 2 builds a list and passes it to MoveDefaultToFirst, and that same
                        // list instance then goes to SetLayout.
                        _facilities = (await _facilityManager.GetFacilitiesAsync(_account)).ToList();
                        await _facilityManager.MoveDefaultToFirst(_facilities);

                        #endregion

                        SetLayout(_facilities);
                    });
            }
        }
        
        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            // These views belong to the header layout, not to the screen view.
            _noticeTextView = _headerView.FindViewById<TextView>(Resource.Id.notice_text);
            _attendanceNoticeTextView = _headerView.FindViewById<TextView>(Resource.Id.attendance_notice_text);
            _moreInformation = _headerView.FindViewById<LinearLayout>(Resource.Id.more_information);

            _facilityListView = view.FindViewById<ListView>(Resource.Id.facility_list);
            _facilityListView.ItemClick += FacilityListItemClick;
            _anotherAddressTextView = _footerAnotherAddressView.FindViewById<TextView>(Resource.Id.AnotherAddressTextView);
            _facilityListView.AddFooterView(_footerAnotherAddressView);
            // Passing null data and false keeps the header from being selectable as a list item.
            _facilityListView.AddHeaderView(_headerView, null, false);
            _footerAnotherAddressView.Click += RequestAnotherAddressClick;
        }

        private void RequestAnotherAddressClick(object sender, System.EventArgs e)
        {
            StartRequestScreen();
        }

        private async void FacilityListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var item = Adapter[e.Position];
            // Collapsing the search first runs ActionExpandListener, which clears the filter and
            // refreshes the list before the choice is handled.
            MenuItemCompat.CollapseActionView(_menuItem);
            await ChooseFacility(item);
        }

        private async Task ChooseFacility(Install facility)
        {
                // SetDefault is awaited, so the default is stored before the screen finishes.
                await _facilityManager.SetDefault(facility);

                var intent = new Intent();
                // The caller receives the installation id, the phone number, and both the account
                // and the installation as JSON, with Result.Ok.
                intent.PutExtra("Facility", facility.Id);
                intent.PutExtra("PhoneNumber", _account.PhoneNumber);
                intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
                intent.PutExtra("FacilityJSON", JsonConvert.SerializeObject(facility));
                FinishWithResult(Result.Ok, intent);
        }

        private void StartRequestScreen()
        {
            var intent = new Intent();
            intent.PutExtra("AttendanceType", _attendanceType);
            intent.SetClass(Activity, typeof(FacilityRequestScreen));
            // The result comes back to OnActivityResult under FacilityRequestCode.
            StartActivityForResult(intent, FacilityRequestCode);
            Activity.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.right_out);
        }

        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Other request codes, or a result without an intent, are ignored and leave
            // _isFacilityRequest false.
            if (requestCode != FacilityRequestCode || data == null)
                return;
            
            _isFacilityRequest = true;

            if (resultCode == Result.Ok)
            {
                var facility = JsonConvert.DeserializeObject<Install>(data.GetStringExtra("FacilityJSON"));
                var account = JsonConvert.DeserializeObject<Account>(data.GetStringExtra("AccountJSON"));
                // The device identifier always comes from the current account. The mobile number
                // is carried over only when the returned account has none.
                account.DeviceIdentifier = _account.DeviceIdentifier;
                if (account.MobileNumber == null)
                {
                    account.MobileNumber = _account.MobileNumber;
                }
                _account = account;
                // The adapter then shows only the returned installation, or nothing when it is
                // null, in which case RefreshLayout shows the no-results text.
                var facilities = new List<Install>();
                if (facility != null)
                    facilities.Add(facility);

                Adapter.Data = facilities;
                RefreshLayout();
                return;
            }

            AnalyticsAdapter.Tracker.StartTrackErrorPageView(this);

            // The "Exception" extra names a type that is resolved by reflection.
            // ClientWithoutContractException is created with the "Protocol" extra as its
            // constructor argument, and every other type with its parameterless constructor.
            var exceptionType = System.Type.GetType(data.GetStringExtra("Exception"));
            System.Exception exception = null;

            if (exceptionType == typeof(ClientWithoutContractException))
                exception = System.Activator.CreateInstance(exceptionType, data.GetStringExtra("Protocol")) as System.Exception;
            else
                exception = System.Activator.CreateInstance(exceptionType) as System.Exception;

            
            var accountJSON = data.GetStringExtra("AccountJSON");

            // Only AttendanceJuridicalPersonException opens FinishedAttendanceGetProtocolScreen,
            // carrying its message, the attendance type, the account JSON and the error title and
            // icon. Every other exception goes to HandleException.
            if (exception is AttendanceException)
            {
                if (exception is AttendanceJuridicalPersonException)
                {
                    var intent = new Intent();
                    intent.PutExtra("ResultMessage", exception.Message);
                    intent.PutExtra("AttendanceType", _attendanceType);
                    intent.PutExtra("AccountJSON", accountJSON);
                    intent.PutExtra("ActionBarTitle", GetString(Resource.String.Mistake));
                    intent.PutExtra("ActionBarIcon", Resource.Drawable.IconError);
                    intent.SetClassName(Activity, typeof(FinishedAttendanceGetProtocolScreen));
                    StartFragment(intent);
                    return;
                }
                HandleException(exception);
                return;
            }

            HandleException(exception);
        }

        private void SetLayout(IEnumerable<Install> facilities)
        {
            // Each call creates a new adapter over its own list copy.
            Adapter = new FacilityListAdapter(Activity, _facilityListView, facilities.ToList(), ListLimit);
            _facilityListView.Adapter = Adapter;
            var attendance = Arguments.GetString("Attendance");
            // Kept so it can be forwarded to FacilityRequestScreen and to the error screen.
            _attendanceType = Arguments.GetString("AttendanceType");

            SetAttendanceNotice(attendance);
            // The value "History" selects the consult-another-address text, and any other value
            // selects the request text.
            _anotherAddressTextView.Text = attendance == "History" ? Resources.GetString(Resource.String.ConsultAnotherAddress) : Resources.GetString(Resource.String.RequestOtherAddress);
            RefreshLayout();
        }

        /// <summary>
        /// The header names the service and asks for an installation, or tells that none matched.
        /// </summary>
        public void RefreshLayout()
        {
            // Must follow every Filter call so the header matches the visible items. It also
            // notifies the adapter so the list redraws.
            _noticeTextView.Text = GetString(Adapter.VisibleItems > 0 ? _labelFacilities : Resource.String.NoResultsFound);
            Adapter.NotifyDataSetChanged();
        }

        private void SetAttendanceNotice(string attendance)
        {
            // The notice shows this screen's Label.
            _attendanceNoticeTextView.Text = Label;
        }

        /// <summary>
        /// Holds the screen so that menu-item collapse can reset the search.
        /// </summary>
        public class ActionExpandListener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
        {
            private FacilityScreen _screen;
            public ActionExpandListener(FacilityScreen screen)
            {
                _screen = screen;
            }
            /// <summary>
            /// Clears the filter, refreshes the list and drops the search focus. Returning true
            /// lets the item collapse.
            /// </summary>
            public bool OnMenuItemActionCollapse(IMenuItem item)
            {
                if (_screen == null || _screen.Adapter == null)
                    return true;

                _screen.Adapter.Filter(null);
                _screen.RefreshLayout();
                _screen._searchView.ClearFocus();
                return true;
            }

            public bool OnMenuItemActionExpand(IMenuItem item)
            {
                // Returning true lets the item expand.
                return true;
            }
        }

        /// <summary>
        /// On close it clears the filter and refreshes the list. Returning false leaves the default
        /// close behaviour in place.
        /// </summary>
        public class CloseListener : Java.Lang.Object, SearchView.IOnCloseListener
        {
            private FacilityScreen _screen;
            public CloseListener(FacilityScreen screen)
            {
                _screen = screen;
            }
            public bool OnClose()
            {
                if (_screen == null || _screen.Adapter == null)
                    return false;

                _screen.Adapter.Filter(null);
                _screen.RefreshLayout();
                return false;
            }
        }

        /// <summary>
        /// Typing and submitting both filter the adapter in the same way.
        /// </summary>
        public class QueryTextListener : Java.Lang.Object, SearchView.IOnQueryTextListener
        {
            private FacilityScreen _screen;
            public QueryTextListener(FacilityScreen screen)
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
            /// Returns the adapter's Filter result to the search view, or false when there is no
            /// adapter yet.
            /// </summary>
            private bool Filter(string query)
            {
                if (_screen == null || _screen.Adapter == null)
                    return false;

                var result = _screen.Adapter.Filter(query);
                _screen.RefreshLayout();
                return result;
            }
        }
    }
}
