/*
 * Shows two fee amounts passed in the fragment arguments and keeps the proceed button disabled
 * until the checkbox is checked. OnCreate reads the amounts before OnInjectViews formats them into
 * the two texts. Tapping proceed hands RegisterServiceAsync to MakeRequestAsync.
 * RegisterServiceAsync rebuilds the facility and two scheduled dates from JSON arguments, asks the
 * maintenance manager for the cut-off, and opens the finished-attendance screen with the returned
 * protocol. Analytics page tracking starts in OnStart and stops in OnStop.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/MaintenanceCutOff",
                   Icon = "@drawable/ActionBarMaintenanceCutOff",
                   ProtocolLabel = "@string/MaintenanceCutOffProtocol")]
    public class CutOffTaxesScreen : RequestFragment
    {
        TextView _cutOffForRepairScheduledCutOff;
        TextView _cutOffForRepairScheduledReconnection;
        CheckBox _checkbox;
        Button _button;
        float _cutOffForRepairScheduledCutOffValue;
        float _cutOffForRepairScheduledReconnectionValue;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A Bundle returns 0 for a missing float key, so an absent argument is shown as a zero
            // amount rather than failing.
            _cutOffForRepairScheduledCutOffValue = Arguments.GetFloat("ScheduledCutOffValue");
            _cutOffForRepairScheduledReconnectionValue = Arguments.GetFloat("ScheduledReconnectionValue");
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.CutOffTaxesScreen, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _button = view.FindViewById<Button>(Resource.Id.buttonProceed);
            _checkbox = view.FindViewById<CheckBox>(Resource.Id.checkbox);

            _cutOffForRepairScheduledCutOff = view.FindViewById<TextView>(Resource.Id.cutOffForRepairScheduledCutOff);
            _cutOffForRepairScheduledReconnection = view.FindViewById<TextView>(Resource.Id.cutOffForRepairScheduledReconnection);
            AfterViews();
        }

        void AfterViews()
        {
            // The amount is formatted as currency with two decimals and placed in the {0} slot of
            // the string resource. The result is parsed as HTML, so markup in the resource is
            // rendered, and the Spannable buffer keeps those styled spans.
            _cutOffForRepairScheduledCutOff.SetText(Html.FromHtml(string.Format(GetString(Resource.String.CutOffForRepairScheduledCutOff), _cutOffForRepairScheduledCutOffValue.ToString("C2", Activity))), TextView.BufferType.Spannable);
            _cutOffForRepairScheduledReconnection.SetText(Html.FromHtml(string.Format(GetString(Resource.String.CutOffForRepairScheduledReconnection), _cutOffForRepairScheduledReconnectionValue.ToString("C2", Activity))), TextView.BufferType.Spannable);

            _button.Click += RequestServiceClick;

            // The button starts disabled, so the request cannot be sent before the checkbox is
            // ticked.
            _button.Enabled = false;
            _checkbox.Click += OnCheckboxClicked;
        }

        public void OnCheckboxClicked(object sender, EventArgs e)
        {
            // Mirrors the checkbox on every click, so unchecking it disables the button again.
            _button.Enabled = _checkbox.Checked;
        }

        async void RequestServiceClick(object sender, EventArgs e)
        {
            // The request is passed as a delegate, so MakeRequestAsync decides when and how it
            // runs.
            await MakeRequestAsync(RegisterServiceAsync);
        }

        async Task RegisterServiceAsync()
        {
            Account account = GetAccountFromArgument();
            
            // The raw JSON string is kept as well as deserialized, because it is passed on
            // unchanged as accountJSON to the result screen.
            string facilityJson = Arguments.GetString("FacilityJSON");
            Install facility = JsonConvert.DeserializeObject<Install>(facilityJson);

            // Both dates arrive as JSON text and are parsed back into DateTime values with
            // Json.NET.
            DateTime scheduledCutOffDate = JsonConvert.DeserializeObject<DateTime>(Arguments.GetString("ScheduledCutOffDateJSON"));
            DateTime scheduledReconnectionDate = JsonConvert.DeserializeObject<DateTime>(Arguments.GetString("ScheduledReconnectionDateJSON"));

            Attendance serviceResult = await ManagerFactory.MaintenanceManager.RequestCutOff(account, facility, scheduledCutOffDate, scheduledReconnectionDate);

            (Activity as BaseActivity).StartFinishedAttendanceScreen(serviceResult.Protocol, Label, Icon, Resource.String.CutOffForRepairConfirmation, Resource.String.ServiceRequested, requestTitleString: Resource.String.taker_phone, accountJSON: facilityJson, startClassNameHasAlreadyAttendance: true, disclaimer: GetString(Resource.String.Thanks), motive: Resource.Drawable.ActionBarGood);
        }

        public override void OnStart()
        {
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
