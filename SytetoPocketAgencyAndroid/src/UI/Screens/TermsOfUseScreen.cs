/*
 * Shows the terms for a due-date change and submits the change once the user accepts. The selected
 * day, the current day and the facility JSON are read in OnCreate from the arguments that
 * ChangeDueDateScreen sets, and the notice text is built from the two days. The change button
 * starts disabled and follows the checkbox state. Pressing it registers the change through the
 * contract manager and opens the finished-attendance screen with the returned protocol. Page-view
 * tracking runs between OnStart and OnStop.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Java.Lang;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/ChangeDueDate", Icon = "@drawable/ActionBarChangeDuedate", ProtocolLabel = "@string/ChangeDueDateProtocol")]
    [Request(FinishOnCancel = true)]
    public class TermsOfUseScreen : RequestFragment
    {
        Button _button;
        TextView _dayNotice;
        CheckBox _checkbox;
        int _daySelected;
        int _dayCurrent;
        IContractManager _dueDateManager;
        string _facilityJson;
        DueDateChangeAttendance _attendance;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // GetInt returns 0 when the key is absent, so both days rely on the calling screen
            // having set them.
            _daySelected = Arguments.GetInt("DueDateDaySelected");
            _dayCurrent = Arguments.GetInt("DueDateDayCurrent");
            _dueDateManager = ManagerFactory.ContractManager;
            _facilityJson = Arguments.GetString("FacilityJSON");
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Screen_ChangeDueDate_TermsOfUse, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _dayNotice = view.FindViewById<TextView>(Resource.Id.dayNotice);
            _button = view.FindViewById<Button>(Resource.Id.changeButton);
            _checkbox = view.FindViewById<CheckBox>(Resource.Id.acceptCheckBox);
            AfterViews();
        }

        private void AfterViews()
        {
            // Both days are padded to two digits, so 5 becomes "05", before they are placed into
            // the HTML notice and rendered as spannable text.
            _dayNotice.SetText(Html.FromHtml(string.Format(GetString(Resource.String.noticeDueDate), _dayCurrent.ToString("00"), _daySelected.ToString("00"))), TextView.BufferType.Spannable);
            _button.Click += RequestServiceClick;
            // The button stays disabled until the terms are accepted; the checkbox handler below
            // is the only place that enables it.
            _button.Enabled = false;
            _checkbox.Click += OnCheckboxClicked;
        }

        public void OnCheckboxClicked(object sender, EventArgs e)
        {
            // Copies the checkbox state on every click, so unchecking the box disables the button
            // again.
            _button.Enabled = _checkbox.Checked;
        }

        private async void RequestServiceClick(object sender, EventArgs e)
        {
            await MakeRequestAsync(RegisterDueDateChangeAsync);
        }

        private async Task RegisterDueDateChangeAsync()
        {
            // The facility is parsed here rather than in OnCreate, because only its JSON string is
            // kept as state.
            var facility = JsonConvert.DeserializeObject<Install>(_facilityJson);
            // The stored attendance supplies the protocol that the finished screen shows.
            _attendance = await _dueDateManager.RegisterDueDateChangeAsync(GetAccountFromArgument(), facility, _daySelected);

            (Activity as BaseActivity).StartFinishedAttendanceScreen(_attendance.Protocol, Label, Icon, Resource.String.ChangeDuedateProtocol, Resource.String.attendenceNumberFinishedMessageTitleFragment, null, Resource.String.ChangeDuedateFacilityNotice, facilityJson: _facilityJson, deadline: true, customBackTo: Resource.Drawable.actionbarback);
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
