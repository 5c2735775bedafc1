/*
 * Lets the user pick start and end dates, each as morning or afternoon, for a temporary connection
 * and submits the request. The connection details arrive as JSON in the fragment arguments and are
 * parsed in OnCreate; OnInjectViews wires the radio buttons and date pickers declared by
 * PeriodRequestFragment, sets default dates and hooks up validation. The button handler validates,
 * writes the chosen dates into the connection, sends it through the maintenance manager and opens
 * the finished screen with the returned protocol. BaseValidation adds the validation manager's
 * connection-specific date rules, turning its argument errors into field errors.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using System.Runtime.CompilerServices;
using Syteto.PocketAgency.Contract.Exceptions;
using Android.Widget;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Views;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Exceptions;
using Android.Support.V4.App;
using Syteto.PocketAgency.Contract.Managers;
using Android.Text;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(
        Label = Resource.String.TemporaryConnection,
        Icon = Resource.Drawable.actionbartemporaryconnection,
        ProtocolLabel = Resource.String.TemporaryConnectionProtocol)]
    public class DatesScreen : PeriodRequestFragment
    {
        private Button _button;
        /// <summary>
        /// Parsed from the "TemporaryConnection" argument; its InstallType sets the default dates,
        /// and the button handler writes the chosen start and end into it.
        /// </summary>
        private Contract.Models.TemporaryConnection _temporaryConnection;
        private IValidationManager _validationManager;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this._temporaryConnection = JsonConvert.DeserializeObject<Contract.Models.TemporaryConnection>(this.Arguments.GetString("TemporaryConnection"));

            this._validationManager = ManagerFactory.ValidationManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.PeriodRequest, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            this._button = view.FindViewById<Button>(Resource.Id.PeriodRequestButton);

            StartRadioGroup = view.FindViewById<ViewGroup>(Resource.Id.PeriodRequestStartRadioGroup);
            StartPeriodMorning = view.FindViewById<RadioButton>(Resource.Id.PeriodRequestStartPeriodMorning);
            StartPeriodAfternoon = view.FindViewById<RadioButton>(Resource.Id.PeriodRequestStartPeriodAfternoon);
            // Selecting either start period clears the start date's error, and the end periods
            // below do the same for the end date.
            StartPeriodMorning.Click += RemoveErrorStartDate;
            StartPeriodAfternoon.Click += RemoveErrorStartDate;

            EndRadioGroup = view.FindViewById<ViewGroup>(Resource.Id.PeriodRequestEndRadioGroup);
            EndPeriodMorning = view.FindViewById<RadioButton>(Resource.Id.PeriodRequestEndPeriodMorning);
            EndPeriodAfternoon = view.FindViewById<RadioButton>(Resource.Id.PeriodRequestEndPeriodAfternoon);
            EndPeriodMorning.Click += RemoveErrorEndDate;
            EndPeriodAfternoon.Click += RemoveErrorEndDate;

            StartPeriodMessageTextView = view.FindViewById<TextView>(Resource.Id.PeriodRequestStartPeriodMessage);
            EndPeriodMessageTextView = view.FindViewById<TextView>(Resource.Id.PeriodRequestEndPeriodMessage);

            StartDate = view.FindViewById<DatePickerLayoutView>(Resource.Id.PeriodRequestStartDate);
            EndDate = view.FindViewById<DatePickerLayoutView>(Resource.Id.PeriodRequestEndDate);

            // An install type of "Trifásico", compared ignoring case, defaults both pickers to
            // five days from now and any other type to two days; InstallType must not be null
            // here.
            DateTime dateStart = _temporaryConnection.InstallType.Equals("Trifásico", StringComparison.OrdinalIgnoreCase) ? DateTime.Now.AddDays(5) : DateTime.Now.AddDays(2);
            StartDate.SetValidationAction(ValidateDates);
            StartDate.SetInitialDate(dateStart);
            EndDate.SetInitialDate(dateStart);
            // Start and end get different validation actions, and every change of the start date
            // is also passed to SetEndDateInitialDate.
            StartDate.OnValueChanged += SetEndDateInitialDate;
            EndDate.SetValidationAction(ValidateDatesEnd);

            _button.Click += RequestServiceButtonClick;
        }

        async void RequestServiceButtonClick(object sender, EventArgs e)
        {
            // Account and facility are read from the arguments on each click; installJson is also
            // kept to pass to the finished screen.
            var account = GetAccountFromArgument();
            var installJson = this.Arguments.GetString("FacilityJSON");
            var install = JsonConvert.DeserializeObject<Install>(installJson);
            await MakeRequestAsync(async () =>
            {
                try
                {
                    // If Validate throws, neither date is written and no request is sent.
                    Validate();
                    HideKeyboard();
                    // Value is a nullable date read after validation. Morning keeps the picked day
                    // at midnight and afternoon adds 13 hours, so an afternoon start becomes 13:00
                    // on that day.
                    _temporaryConnection.StarDate = StartPeriodMorning.Checked ? StartDate.Value.Value.Date : StartDate.Value.Value.Date.AddHours(13);
                    _temporaryConnection.EndDate = EndPeriodMorning.Checked ? EndDate.Value.Value.Date : EndDate.Value.Value.Date.AddHours(13);
                    
                    var attendance = await ManagerFactory.MaintenanceManager.TemporaryConnection(account, install, this._temporaryConnection);

                    (this.Activity as BaseActivity).StartFinishedAttendanceScreen(
                        attendance.Protocol,
                        this.Label,
                        this.Icon,
                        Resource.String.ProtocolLabelServiceAttendance,
                        requestState: Resource.String.TemporaryConnectionRequestState2,
                        facilityJson: installJson);
                }
                catch (AggregateException exc)
                {
                    // Only AggregateException is handled here; any other exception passes out to
                    // MakeRequestAsync.
                    HandleException(exc);
                }
            });
        }
        /// <summary>
        /// Forwards the picked date with the connection to the validation manager. Its two
        /// recognised ArgumentException parameter names become FieldExceptions with the matching
        /// string resource, while any other ArgumentException ends here without a FieldException.
        /// </summary>
        protected override void BaseValidation(DateTime selectedDate)
        {
            try
            {
                this._validationManager.ValidateDateTemporaryConnection(selectedDate, this._temporaryConnection);
            }
            catch (ArgumentException ex)
            {
                if (ex.ParamName.Equals(ValidationTypes.TEMPORARY_CONNECTION_DATE_EXEPTION, StringComparison.OrdinalIgnoreCase))
                {
                    throw new FieldException(ex.ParamName, Resource.String.PastDateThreePhaseError);
                }
                else if (ex.ParamName.Equals(ValidationTypes.THREE_PHASE_DATE_EXEPTION, StringComparison.OrdinalIgnoreCase))
                {
                    throw new FieldException(ex.ParamName, Resource.String.ThreePhaseError);
                }
            }
        }
        /// <summary>
        /// Supplies the past-date message resource for this screen.
        /// </summary>
        protected override int PastDateErrorResource()
        {
            return Resource.String.PastDateTemporaryConnection;
        }

        protected override int DateAfter30dayErrorResource()
        {
            return Resource.String.DateAfter60dayTemporaryConnection;
        }
    }
}
