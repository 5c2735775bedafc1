/*
 * Shows the barcode details for one bill. On its first start it reads the account, facility and
 * bill from the fragment arguments. It then fetches the bill's duplicate (protocol and barcode
 * list) through the debt manager inside MakeRequestAsync, and binds the barcode grid and the bill
 * fields. _bill, _facility, _facilityJson and _duplicate live on the fragment instance, so a later
 * OnStart does not fetch again. OnResume rebinds from the cached data when the body is not visible
 * yet. The payment button is hidden when views are injected.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Android.UI.Fragments.Fragment(Label = "@string/BarCode", Icon = "@drawable/ActionBarBillBarCode", ProtocolLabel = "@string/BarCodeProtocol", ParentFragment = typeof(AttendanceScreen), CancelIgnoreParent = true)]
    [Request(FinishOnCancel = true)]
    public class BarCodeDetailsScreen : RequestFragment
    {
        private TextView _protocolTitleTextView;
        private TextView _protocolTextView;
        private TextView _attendanceFacilityNoticeTextView;
        private TextView _billValueTextView;
        private TextView _dueDateTextView;
        private LinearLayout _addressContent;
        private TextView _addressTextView;
        private TextView _postalCodeTextView;
        private TextView _titleTextView;
        private Button _paymentButton;
        /// <summary>
        /// A null value means the first load has not happened yet; OnStart uses this as its fetch
        /// gate.
        /// </summary>
        private Debt _bill;
        private IDebtManager _debtManager;
        private string _facilityJson;
        private Install _facility;
        private Account _account;
        private ArrayAdapter _adapter;
        /// <summary>
        /// This is the cached server reply. Once set, GetDuplicate reuses it instead of calling the
        /// manager again.
        /// </summary>
        private DuplicateBill _duplicate;
        private ExpandableHeightGridView _gridview;
        /// <summary>
        /// This body container is switched to Visible only by SetScreen, and OnResume tests it to
        /// decide whether to bind again.
        /// </summary>
        private LinearLayout _body;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The manager is captured once per fragment creation and reused by every fetch.
            _debtManager = ManagerFactory.DebitManager;
        }

        public override async void OnStart()
        {
            base.OnStart();

            AnalyticsAdapter.Tracker.StartTrackPageView(this, null);

            // Only the first start of this fragment instance loads data; after a stop and restart,
            // _bill is already set and this block is skipped.
            if (_bill == null)
            {
                _account = GetAccountFromArgument();
                // The ?? operators keep values that are already set, so arguments are read and
                // deserialized only when the field is still null.
                _facilityJson = _facilityJson ?? Arguments.GetString("FacilityJSON");
                _facility = _facility ?? JsonConvert.DeserializeObject<Install>(_facilityJson);
                var billJson = Arguments.GetString("BillJSON");
                // "BillJSON" must hold a serialized Debt; _bill is set before the request, so the
                // gate above closes even if the request fails.
                _bill = JsonConvert.DeserializeObject<Debt>(billJson);

                await MakeRequestAsync(() => { return GetDuplicate(_bill); });
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Binding runs here only when both the bill and the duplicate are already loaded and
            // the body is still hidden. The first display is left to GetDuplicate.
            if (_bill != null && _duplicate != null && _body.Visibility != ViewStates.Visible)
            {
                SetAdapter();
                SetScreen();
            }
        }

        private async Task GetDuplicate(Debt debt)
        {
            // The manager is called only when no duplicate is cached yet; otherwise the existing
            // one is bound again.
            _duplicate = _duplicate ?? await _debtManager.GetDuplicateAsync(_account, _facility, debt);

            SetAdapter();
            SetScreen();
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.screen_bill_duplicate_details, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _body = view.FindViewById<LinearLayout>(Resource.Id.body);
            _protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.protocolTitleTextView);
            _protocolTextView = view.FindViewById<TextView>(Resource.Id.protocolTextView);
            _gridview = view.FindViewById<ExpandableHeightGridView>(Resource.Id.gridview);
            // This is set on the grid before SetAdapter attaches any adapter to it.
            _gridview.Expanded = true;
            _attendanceFacilityNoticeTextView = view.FindViewById<TextView>(Resource.Id.attendanceFacilityNoticeTextView);
            _addressContent = view.FindViewById<LinearLayout>(Resource.Id.addressContent);
            _addressTextView = view.FindViewById<TextView>(Resource.Id.addressTextView);
            _postalCodeTextView = view.FindViewById<TextView>(Resource.Id.postalCodeTextView);
            _titleTextView = view.FindViewById<TextView>(Resource.Id.titleTextView);
            _dueDateTextView = view.FindViewById<TextView>(Resource.Id.dueDateTextView);
            _billValueTextView = view.FindViewById<TextView>(Resource.Id.billValueTextView);
            _paymentButton = view.FindViewById<Button>(Resource.Id.paymentButton);

            // The payment button starts Gone, and nothing in this class makes it visible again.
            _paymentButton.Visibility = ViewStates.Gone;
        }

        private void SetAdapter()
        {
            // A new adapter is built over _duplicate.BarCode on every call, with one
            // screen_bill_duplicate_details_item row per barcode entry.
            _adapter = new BarCodeAdapter(Activity, Resource.Layout.screen_bill_duplicate_details_item, _duplicate.BarCode);
            _gridview.Adapter = _adapter;
        }

        public override void OnStop()
        {
            base.OnStop();

            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        private void SetScreen()
        {
            // The handler opens AccountDebitScreen with the facility JSON kept as it arrived, and
            // with the account and bill serialized again to JSON.
            _paymentButton.Click += (object sender, EventArgs e) =>
            {
                var intent = new Intent();
                intent.SetClassName(Activity, typeof(AccountDebitScreen));
                intent.PutExtra("FacilityJSON", _facilityJson);
                intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
                intent.PutExtra("BillJSON", JsonConvert.SerializeObject(_bill));

                StartFragment(intent);
            };

            _body.Visibility = ViewStates.Visible;

            // This reads the raw argument again rather than _facility; the address block stays as
            // laid out when the argument is absent.
            var facilityJson = Arguments.GetString("FacilityJSON");
            if (facilityJson != null)
            {
                var facility = JsonConvert.DeserializeObject<Install>(facilityJson);

                _attendanceFacilityNoticeTextView.Text = Resources.GetString(Resource.String.YouAreRegisteredInAnUnGroupedFacilityUC);
                _addressTextView.Text = facility.Address.ToString();
                _postalCodeTextView.Text = facility.Address.Zipcode;
                _addressContent.Visibility = ViewStates.Visible;
            }

            _protocolTitleTextView.Text = Resources.GetString(Resource.String.ProtocolNumber);
            _protocolTextView.Text = _duplicate.Protocol;
            // With the pt-BR culture, "MMMM yyyy" gives the full Portuguese month name and the
            // year, which ToUpper then capitalizes, for example "MARÇO" and the year.
            _titleTextView.Text = _bill.Period.ToString("MMMM yyyy", new CultureInfo("pt-BR")).ToUpper();
            // "C2" in pt-BR gives a real-currency value with two decimals, for example 1234.5
            // becomes "R$ 1.234,50".
            _billValueTextView.Text = _bill.Value.ToString("C2", new CultureInfo("pt-BR"));
            _dueDateTextView.Text = _bill.Validity.ToString("dd/MM/yyyy", new CultureInfo("pt-BR"));
        }
    }
}
