/*
 * Collects a cut-off date and a reconnection date, each with a morning or afternoon period, and
 * sends them with the service fees to the fee screen. OnInjectViews binds this layout's controls
 * to properties inherited from PeriodRequestFragment and wires their validators. The continue
 * button runs ProcessRequestAsync inside MakeRequestAsync, which checks the dates locally, then
 * asks the attendance manager whether each date is valid, and only then fetches fees and
 * navigates. BaseValidation and the two resource methods are overrides of the base fragment's
 * hooks that supply this flow's rules and messages.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Exceptions;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    /// <summary>
    /// Schedules a cut-off and reconnection by date and morning/afternoon period, then opens the
    /// fee screen.
    /// </summary>
    [Fragment(Label = "@string/MaintenanceCutOff", Icon = "@drawable/ActionBarMaintenanceCutOff", ProtocolLabel = "@string/MaintenanceCutOffProtocol")]
    public class MaintenanceCutOffScreen : PeriodRequestFragment
    {
        Button _button;
        /// <summary>
        /// Taken once when the screen is constructed and used only for the server-side check of
        /// each date.
        /// </summary>
        private readonly IAttendanceManager _attendanceManager = ManagerFactory.AttendanceManager;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Screen_MaintenanceCutOff, null);
        }

        /// <summary>
        /// The radio groups, period buttons, message views and pickers are assigned to inherited
        /// properties, so the base fragment's validation works on this layout's controls.
        /// </summary>
        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _button = view.FindViewById<Button>(Resource.Id.maintenancecutoff_button);
            StartRadioGroup = view.FindViewById<ViewGroup>(Resource.Id.maintenancecutoff_startDate_radiogrupo);
            StartPeriodMorning = view.FindViewById<RadioButton>(Resource.Id.maintenancecutoff_startDate_periodMorning);
            // Tapping either start period clears the start date's error; the end periods clear the
            // end date's error in the same way.
            StartPeriodMorning.Click += RemoveErrorStartDate;
            StartPeriodAfternoon = view.FindViewById<RadioButton>(Resource.Id.maintenancecutoff_startDate_periodAfternoon);
            StartPeriodAfternoon.Click += RemoveErrorStartDate;


            EndRadioGroup = view.FindViewById<ViewGroup>(Resource.Id.maintenancecutoff_endDate_radiogrupo);
            EndPeriodMorning = view.FindViewById<RadioButton>(Resource.Id.maintenancecutoff_endDate_periodMorning);
            EndPeriodMorning.Click += RemoveErrorEndDate;
            EndPeriodAfternoon = view.FindViewById<RadioButton>(Resource.Id.maintenancecutoff_endDate_periodAfternoon);
            EndPeriodAfternoon.Click += RemoveErrorEndDate;

            StartPeriodMessageTextView = view.FindViewById<TextView>(Resource.Id.maintenancecutoff_warning_date_start_textview);
            EndPeriodMessageTextView = view.FindViewById<TextView>(Resource.Id.maintenancecutoff_warning_date_end_textview);

            StartDate = view.FindViewById<Syteto.PocketAgency.Android.UI.Views.DatePickerLayoutView>(Resource.Id.maintenancecutoff_startDate);
            EndDate = view.FindViewById<Syteto.PocketAgency.Android.UI.Views.DatePickerLayoutView>(Resource.Id.maintenancecutoff_endDate);
            // The start picker uses ValidateDates and the end picker uses ValidateDatesEnd, both
            // inherited.
            StartDate.SetValidationAction(ValidateDates);
            // Before noon the earliest start is tomorrow at midnight; from noon on it is two days
            // ahead at midnight, so the afternoon's 13 hours stay on the chosen day.
            StartDate.SetInitialDate(DateTime.Now.Hour < 12 ? DateTime.Now.Date.AddDays(1) : DateTime.Now.Date.AddDays(2));
            // Changing the start date resets the end date's initial date.
            StartDate.OnValueChanged += SetEndDateInitialDate;
            EndDate.SetValidationAction(ValidateDatesEnd);

            _button.Click += ContinueButtonClick;
        }

        /// <summary>
        /// The handler is async void because it is an event handler; MakeRequestAsync wraps the
        /// actual work.
        /// </summary>
        private async void ContinueButtonClick(object sender, EventArgs e)
        {
            await MakeRequestAsync(ProcessRequestAsync);
        }

        async Task ProcessRequestAsync()
        {
            try
            {
                // Account and facility are read from the arguments again on every click rather
                // than cached.
                var account = GetAccountFromArgument();
                var facilityJson = Arguments.GetString("FacilityJSON");
                var facility = JsonConvert.DeserializeObject<Torbevan.C2M2.Data.Model.Install>(facilityJson);

                // Local checks run before the two server date checks, and both dates must pass
                // those checks.
                Validate();

                // The dates are read as non-null here, which relies on Validate having passed.
                var cutOffDate = StartDate.Value.Value;
                var reconnectionDate = EndDate.Value.Value;

                // The two checks run one after the other, and both always run, so both flags are
                // known before any error is shown.
                var isCutOffDateValid = await _attendanceManager.ValidateDate(cutOffDate, facility.Id);
                var isReconnectionDateValid = await _attendanceManager.ValidateDate(reconnectionDate, facility.Id);

                // Both dates are checked against the server, and every failing field is marked,
                // not just the first.
                if (!isCutOffDateValid || !isReconnectionDateValid)
                {
                    // For example, if only the reconnection date fails, only EndDate shows
                    // date_invalid and no navigation happens.
                    if (!isCutOffDateValid)
                    {
                        StartDate.ShowError(Resource.String.date_invalid);
                    }
                    if (!isReconnectionDateValid)
                    {
                        EndDate.ShowError(Resource.String.date_invalid);
                    }
                }
                else
                {
                    // An afternoon period is encoded as 13:00 added to the date: a date at
                    // midnight becomes 13:00 on the same day.
                    cutOffDate = StartPeriodMorning.Checked ? cutOffDate : cutOffDate.AddHours(13);
                    reconnectionDate = EndPeriodMorning.Checked ? reconnectionDate : reconnectionDate.AddHours(13);

                    // Fees are requested only after both dates pass, and CutOffFee and
                    // ReconnectFee are forwarded as extras.
                    var services = await ManagerFactory.MaintenanceManager.ServicesFees(account, facility);

                    var intent = new global::Android.Content.Intent();
                    intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(account));
                    intent.PutExtra("FacilityJSON", facilityJson);
                    intent.PutExtra("ScheduledCutOffValue", services.CutOffFee);
                    intent.PutExtra("ScheduledReconnectionValue", services.ReconnectFee);
                    // The dates are sent as JSON strings, so each DateTime keeps its 13:00
                    // afternoon offset; the facility JSON is forwarded exactly as received.
                    intent.PutExtra("ScheduledCutOffDateJSON", JsonConvert.SerializeObject(cutOffDate));
                    intent.PutExtra("ScheduledReconnectionDateJSON", JsonConvert.SerializeObject(reconnectionDate));
                    intent.SetClassName(Activity, typeof(CutOffTaxesScreen));
                    StartFragment(intent);
                }
            }
            catch (InvalidDateException)
            {
                // The message depends on the current hour: at 11:59 the morning message is shown,
                // and from 12:00 the afternoon one.
                if (DateTime.Now.Hour < 12)
                    StartDate.ShowError(Resource.String.MaintenancePastMorningDateValidationMessage);
                else
                    StartDate.ShowError(Resource.String.MaintenancePastAfternoonDateValidationMessage);
            }
            catch (AggregateException ex)
            {
                // Only AggregateException is handled here; any other exception leaves this method
                // and reaches MakeRequestAsync.
                HandleException(ex);
            }
        }

        public override void OnStart()
        {
            base.OnStart();
            // Page-view tracking starts in OnStart and stops in OnStop, so each visible period is
            // tracked as one pair.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        /// <summary>
        /// Turns the manager's ArgumentException ParamName into a field error; any other ParamName
        /// is swallowed and the date is accepted.
        /// </summary>
        protected override void BaseValidation(DateTime selectedDate)
        {
            try
            {
                // VerifyDate reports a rejected date by throwing an ArgumentException whose
                // ParamName names the rule that failed.
                ManagerFactory.MaintenanceManager.VerifyDate(selectedDate);
            }
            catch (ArgumentException ex)
            {
                switch (ex.ParamName)
                {
                    // Each known code becomes a FieldException with the same name and its own
                    // message; a holiday uses the generic date_invalid text.
                    case "PastDateInvalidAM":
                        throw new FieldException(ex.ParamName, Resource.String.MaintenancePastMorningDateValidationMessage);
                    case "PastDateInvalidPM":
                        throw new FieldException(ex.ParamName, Resource.String.MaintenancePastAfternoonDateValidationMessage);
                    case "WeekendDayDateInvalid":
                        throw new FieldException(ex.ParamName, Resource.String.MaintenanceWeekendDateValidationMessage);
                    case "HolidayDateInvalid":
                        throw new FieldException(ex.ParamName, Resource.String.date_invalid);
                }
            }
        }

        /// <summary>
        /// These override hooks return the messages this flow uses for the base fragment's
        /// past-date and after-30-day errors.
        /// </summary>
        protected override int PastDateErrorResource()
        {
            return Resource.String.MaintenancePastDateValidationMessage;
        }

        protected override int DateAfter30dayErrorResource()
        {
            return Resource.String.MaintenanceAfter30dayValidationMessage;
        }
    }
}
