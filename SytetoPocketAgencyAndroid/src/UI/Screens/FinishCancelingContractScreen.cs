/*
 * Shows the last step of a contract cancellation, and separately hosts an address-search fragment.
 * FinishCancelingContractScreen gets the account, the facility JSON and a serialized
 * ContractCancellationAttendance through its arguments. On each resume it fills the protocol,
 * value, due date and bar-code grid from them. On Continue it downloads the duplicate bill PDF and
 * opens the finished-attendance screen. SetScreen and SetAdapter read the view fields bound in
 * OnInjectViews, so those must be assigned before OnResume fills them. GoogleApiScreen attaches an
 * address autocomplete adapter to a text field and tracks page views between start and stop.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Views;
using Java.IO;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Fragment = Syteto.PocketAgency.Android.UI.Fragments.FragmentAttribute;
using Request = Syteto.PocketAgency.Android.UI.Fragments.RequestAttribute;
using RequestFragment = Syteto.PocketAgency.Android.UI.Fragments.RequestFragment;
using BaseFragment = Syteto.PocketAgency.Android.UI.Fragments.BaseFragment;
using Syteto.PocketAgency.Android.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
	[Fragment(Label = "@string/CancelingContract", Icon = "@drawable/ActionBarCancelingContract", ParentFragment = typeof(AttendanceScreen), ProtocolLabel = "@string/CancelingContractProtocol")]
    [Request(FinishOnCancel = true)]
    public class FinishCancelingContractScreen : RequestFragment
    {
		TextView _protocolTitleTextView;
		TextView _protocolTextView;
		TextView _billValueTextView;
		TextView _dueDateTextView;
		string _facilityJson;
		Button _continueButton;
		Install _facility;
        Account _account;
        ArrayAdapter _adapter;
        DuplicateBill _duplicate;
        ContractCancellationAttendance _contractCancellationAttendance;
        ExpandableHeightGridView _gridview;
        LinearLayout _body;

		public override void OnResume ()
		{
			base.OnResume ();

            _account = GetAccountFromArgument();
			// The facility JSON and its Install are read only the first time; the ?? checks keep
			// the cached values on later resumes.
			_facilityJson = _facilityJson ?? Arguments.GetString("FacilityJSON");
			_facility = _facility ?? JsonConvert.DeserializeObject<Install>(_facilityJson);
            // Unlike the facility, the attendance is read and deserialized again on every resume.
            // The key must match the extra name PowerMeasurementScreen puts on its intent,
            // spelling included.
            var cancellationAttendanceJson = this.Arguments.GetString("ContractCancellingAttdendanceJson");
            _contractCancellationAttendance = JsonConvert.DeserializeObject<ContractCancellationAttendance>(cancellationAttendanceJson);
            // SetAdapter reads _duplicate.BarCode, so this must be assigned before SetAdapter
            // runs.
            _duplicate = _contractCancellationAttendance.DuplicateBill;
            SetScreen();
            SetAdapter();
		}

		void ContinueClick(object sender, EventArgs e)
		{
            // The download and the navigation are handed to MakeRequest as a callback instead of
            // running inline.
            MakeRequest(GetDuplicate);
		}

        void GetDuplicate() {
            // Re-reads the duplicate from the attendance loaded in OnResume. The PDF file name is
            // built from the due date's period and the budget string. The duplicate's protocol and
            // the cached facility JSON are then passed to the finished-attendance screen.
            _duplicate = _contractCancellationAttendance.DuplicateBill;
            Activity.StartDownload(_duplicate.DownloadUrl, Activity.GetFileNameByPeriod(_contractCancellationAttendance.DueDate, Resource.String.CancelingContractBudget, "pdf"), GetString(Resource.String.ConfirmationOfCancelling));
            (Activity as BaseActivity).StartFinishedAttendanceScreen(_duplicate.Protocol, Label, Icon,Resource.String.FinishCancelingContract, Resource.String.FinishCancelingContractFinished, null, Resource.String.PowerMeasurementFinishedAttendanceMessage, null, _facilityJson, true, null, Resource.Drawable.ActionBarCancelingContract);
        }

        public override View OnInflateLayout (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            // Flags this screen for analytics registration before the layout is returned.
            IsAnalyticRegister = true;
            return inflater.Inflate (Resource.Layout.FinishCancelingContractScreen, null);
		}

		public override void OnInjectViews (View view)
		{
			base.OnInjectViews (view);
            _body = view.FindViewById<LinearLayout>(Resource.Id.Body);
			_protocolTitleTextView = view.FindViewById<TextView> (Resource.Id.ProtocolTitle);
			_protocolTextView = view.FindViewById<TextView> (Resource.Id.ProtocolTextView);
            _gridview = view.FindViewById<ExpandableHeightGridView>(Resource.Id.BarCodeGridView);
            _gridview.Expanded = true;
			_dueDateTextView = view.FindViewById<TextView> (Resource.Id.DueDate);
			_billValueTextView = view.FindViewById<TextView> (Resource.Id.BillValue);
            _continueButton = view.FindViewById<Button>(Resource.Id.ContinueButton);
			// ContinueClick is subscribed here, once per view injection.
			_continueButton.Click += ContinueClick;
		}

        void SetAdapter()
        {
            _adapter = new BarCodeAdapter (Activity, Resource.Layout.BarCodeRow, _duplicate.BarCode);
            _gridview.Adapter = _adapter;
        }

        void SetScreen()
        {
            // The body is made visible only when the attendance data is applied.
            _body.Visibility = ViewStates.Visible;
            this._protocolTitleTextView.Text = Resources.GetString(Resource.String.Protocol);
            this._protocolTextView.Text = _contractCancellationAttendance.Protocol;
            // Both value and date use the pt-BR culture whatever the device locale. For example, a
            // value of 1234.5 shows as R$ 1.234,50 and the date appears day first as dd/MM/yyyy.
            this._billValueTextView.Text = _contractCancellationAttendance.Value.ToString("C2", new System.Globalization.CultureInfo("pt-BR"));
            this._dueDateTextView.Text = _contractCancellationAttendance.DueDate.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("pt-BR"));
        }
	}

    [Fragment(Label = "@string/About", Icon = "")]
    public class GoogleApiScreen : BaseFragment
    {
        AutoCompleteTextView _autoCompleteTextView;
        AddressGoogleAutoCompleteAdapter _adapter;

        /// <summary>
        /// Inflates the layout itself and binds the autocomplete in AfterViews before returning the
        /// view.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView (inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.AddressSearchScreen, null);
            AfterViews(view);
            return view;
        }

        public override void OnResume ()
        {
            base.OnResume ();
        }

        void AfterViews(View view){
            _autoCompleteTextView = view.FindViewById<AutoCompleteTextView>(Resource.Id.TechnicalInformation_Address);
            _adapter = new AddressGoogleAutoCompleteAdapter (Activity);
            _autoCompleteTextView.Adapter = _adapter;
        }

        public override void OnStart()
        {
            // Page-view tracking starts here and is stopped in OnStop, so the tracked span matches
            // the time the fragment is started.
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
