/*
 * Shows one bill from the history, taken as JSON from the arguments, with its month, status,
 * consumption, value, due date, payment date and the facility address. For an unpaid bill the pay
 * button opens BillHistoryPaymentDialog, and the option chosen there comes back through
 * OnActivityResult. There its title decides between downloading a duplicate bill and opening the
 * bar code or account debit screen. Those screens get the same facility, account and bill JSON
 * this screen received. A download receiver is registered in OnStart and unregistered in OnStop,
 * so it exists only while the screen is started.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.Application.Utils;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/BillHistory", Icon = "@drawable/ActionBarBillHistory")]
    [Request(FinishOnCancel = true)]    
    public class BillHistoryDetailsScreen : RequestFragment
    {
        #region Controls

        View _dueDateDivider;
        TextView _protocolTitleTextView;
        TextView _protocolTextView;
        TextView _attendanceFacilityNoticeTextView;
        TextView _dueDateTextView;
        TextView _billValueTextView;
        TextView _titleTextView;
        TextView _addressTextView;
        TextView _postalCodeTextView;
        TextView _consumptionTextView;
        TextView _paymentDateTextView;
        LinearLayout _addressContent;
        RelativeLayout _paymentDateContainer;
        Button _payButton;
        #endregion

        #region Internal data

        /// <summary>
        /// Request code given to the payment dialog; OnActivityResult acts only on results carrying
        /// it.
        /// </summary>
        private const Int32 _PAYREQUESTCODE = 30001;

        private Debt _bill;
        private IDebtManager _debtManager;
        /// <summary>
        /// Raw JSON strings are kept so they can be passed on unchanged to the next screens.
        /// </summary>
        private string _facilityJson;
        private string _billJson;

        private Install _facility;

        private Account _account;

        /// <summary>
        /// Registered in OnStart and released in OnStop with the same reference.
        /// </summary>
        private DownloadBroadcastReceiver _downloadReceiver;

        #endregion

        #region Lifetime
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            _debtManager = ManagerFactory.DebitManager;
        }

        public override void OnStart()
        {
            base.OnStart ();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
            _downloadReceiver = this.Activity.RegisterDownloadIntent();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Account and facility keep the values from the first resume because of ??, while the
            // bill is parsed from the arguments again on each resume.
            _account = _account ?? GetAccountFromArgument();

            _facilityJson = _facilityJson ?? this.Arguments.GetString( "FacilityJSON" );
            _facility = _facility ?? JsonConvert.DeserializeObject<Install>( _facilityJson );

            _billJson = this.Arguments.GetString( "BillJSON" );
            _bill = JsonConvert.DeserializeObject<Debt> ( _billJson );

            // SetScreen reads _bill, so it has to come after the parsing above.
            SetScreen();
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate (Resource.Layout.Fragment_BillHistoryDetail, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews (view);

            _protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_ProtocolTitleText);
            _protocolTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_ProtocolText);

            _attendanceFacilityNoticeTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_AddresstitleText);

            _addressContent = view.FindViewById<LinearLayout>(Resource.Id.Fragment_BillHistoryDetail_InstallAddressContent);
            _addressTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_AddressText);
            _postalCodeTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_CEPText);

            _titleTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_MonthText);
            _consumptionTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_EnergyAmountText);
            _dueDateTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_ValidityText);
            _dueDateDivider = view.FindViewById<View>(Resource.Id.Fragment_BillHistoryDetail_Divider2);

            _paymentDateTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_PaidText);
            _paymentDateContainer = view.FindViewById<RelativeLayout>(Resource.Id.Fragment_BillHistoryDetail_PaidDateContainer);

            _billValueTextView = view.FindViewById<TextView>(Resource.Id.Fragment_BillHistoryDetail_ValueText);

            _payButton = view.FindViewById<Button>(Resource.Id.Fragment_BillHistoryDetail_PayButton);
        }

		public override async void OnActivityResult (Int32 requestCode, Int32 resultCode, global::Android.Content.Intent data)
		{
			// Reads the chosen option before checking the request code, so data must carry an
			// Attendance extra, as the payment dialog's result does.
			String json = data.Extras.GetString( "Attendance" );
			BillHistoryPaymentListItem attendanceListItem = JsonConvert.DeserializeObject<BillHistoryPaymentListItem>( json );

			base.OnActivityResult (requestCode, resultCode, data);
			// Only a pay-dialog result with Ok is acted on; other codes and results do nothing.
			if(_PAYREQUESTCODE == requestCode && resultCode == (int)global::Android.App.Result.Ok)
			{
				// The option is recognized by comparing its Title with localized strings, so the
				// item titles must match these resources exactly; a title matching none does
				// nothing.
				if (attendanceListItem.Title == GetString( Resource.String.BlankPaymentDialog_BillHistoryAction ))
				{
					await this.MakeRequestAsync(StartDownload);
				}
				else if (attendanceListItem.Title == GetString( Resource.String.BlankPaymentDialog_ShowBarCodeAction ))
				{
                    // The incoming result intent is reused: it is retargeted at the bar code
                    // screen and given the bill's facility, account and bill JSON.
                    data.SetClassName(this.Activity, typeof(BarCodeDetailsScreen));

                    data.PutExtra("FacilityJSON", _facilityJson);
                    data.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
                    data.PutExtra("BillJSON", _billJson);
                    StartFragment(data);
				}
				else if (attendanceListItem.Title == GetString( Resource.String.BlankPaymentDialog_DebtDebitAction ))
				{
                    // Same hand-off as the bar code branch, to the account debit screen instead.
                    data.SetClassName(this.Activity, typeof(AccountDebitScreen));

                    data.PutExtra("FacilityJSON", _facilityJson);
                    data.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
                    data.PutExtra("BillJSON", _billJson);
                    StartFragment(data);
				}
            }
		}


		public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
            // Unregisters the receiver OnStart created, keeping registrations paired across start
            // and stop cycles.
            this.Activity.UnregisterDownloadIntent( _downloadReceiver );
        }
        #endregion

        #region Server interaction

        private async Task StartDownload()
        {
            // Fetches a duplicate of this bill and starts downloading its URL as a pdf whose name
            // is built from the bill period. It then opens the finished screen with the
            // duplicate's protocol, or an empty string when it has none.
            var duplicateBill = await _debtManager.GetDuplicateAsync( _account, _facility, _bill );

            this.Activity.StartDownload( duplicateBill.DownloadUrl, this.Activity.GetFileNameByPeriod( _bill.Period, Resource.String.BillHistoryList_BillName, "pdf" ), GetString( Resource.String.BlankPaymentDialog_BillHistoryAction ) );

            (Activity as BaseActivity).StartFinishedAttendanceScreen( duplicateBill.Protocol ?? string.Empty, Label, Icon,
                                          Resource.String.BillHistoryMessage_BillHistoryTitleLabel,
                                          Resource.String.BillHistoryMessage_DuplicateBillMessageDeliveryLabel,
                                          null,
                                          Resource.String.BillHistoryMessage_BillHistoryDetailedTitleLabel,
                                          null,
                                          _facilityJson,
                                          true );
        }

        #endregion  //Server interaction

        #region Internal methods

        private void SetScreen()
        {
            // The address block is filled only when the FacilityJSON argument exists; the JSON is
            // parsed again here rather than reading _facility.
            var facilityJson = this.Arguments.GetString("FacilityJSON");
            if (facilityJson != null)
            {
                var facility = JsonConvert.DeserializeObject<Install>(facilityJson);

                _attendanceFacilityNoticeTextView.Text = this.Resources.GetString( Resource.String.BillHistoryDetailMessage_FacilityAddressNotice );

                _addressTextView.Text = facility.Address.ToString();
                _postalCodeTextView.Text = facility.Address.Zipcode;

                _addressContent.Visibility = ViewStates.Visible;
            }

            _protocolTitleTextView.Text = this.Resources.GetString(Resource.String.BillHistoryDetailMessage_ProtocolTitle);
            // The protocol shown comes straight from the Protocol argument, not from the bill.
            _protocolTextView.Text = this.Arguments.GetString("Protocol");

            //dados exibidos na tela de Detalhes
            var month = _bill.Period.ToString("MMMM yyyy", new System.Globalization.CultureInfo("pt-BR"));
            // A null PaymentDate marks an unpaid bill. Its title compares now with Validity: with
            // Validity 10/03 and today 15/03 the late text is appended, while on 05/03 the open
            // text is; the payment date row and its divider are hidden.
            if (_bill.PaymentDate == null)
            {
                var today = DateTime.Now;
                _titleTextView.Text = today < _bill.Validity
                    ? month + this.Resources.GetString(Resource.String.billHistoryDetailsMessage_OpenBill)
                    : month + this.Resources.GetString(Resource.String.billHistoryDetailsMessage_LateBill);

                _paymentDateContainer.Visibility = ViewStates.Gone;
                _dueDateDivider.Visibility = ViewStates.Gone;
                // SetScreen runs on every OnResume, so the handler is taken off before it is added
                // and the button keeps one.
                _payButton.Click -= new EventHandler(PayButtonClick);
                _payButton.Click += new EventHandler(PayButtonClick);
            }
            else
            {
                // A paid bill shows the closed text and its payment date as dd/MM/yyyy, and hides
                // the pay button.
                _titleTextView.Text = month + this.Resources.GetString(Resource.String.billHistoryDetailsMessage_ClosedBill);
                _paymentDateTextView.Text = _bill.PaymentDate.HasValue
                    ? _bill.PaymentDate.Value.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("pt-BR"))
                    : "";

                _payButton.Visibility = ViewStates.Gone;
            }

            // Consumption uses the default ToString and so the phone's culture.
            _consumptionTextView.Text = _bill.Consumption.ToString();
            // The value, the dates and the month name are all formatted as pt-BR, whatever the
            // phone's language.
            _billValueTextView.Text = _bill.Value.ToString("C2", new System.Globalization.CultureInfo("pt-BR"));
            _dueDateTextView.Text = _bill.Validity.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("pt-BR"));
        }

        private void PayButtonClick(object sender, EventArgs e)
        {
			// An empty intent opens the payment dialog under _PAYREQUESTCODE; the dialog answers
			// through its TargetFragment and TargetRequestCode, which OnActivityResult checks
			// against that code.
			var intent = new global::Android.Content.Intent ();
			intent.SetClassName (this.Activity, typeof(BillHistoryPaymentDialog));
			StartDialogForResult (intent, _PAYREQUESTCODE);
        }
        #endregion  //Internal methods
    }
}
