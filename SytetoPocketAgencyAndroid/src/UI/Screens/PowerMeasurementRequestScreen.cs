/*
 * Asks for one or two meter readings for a facility and hands them to the estimated-value screen.
 * OnStart loads the facility from FacilityJSON and asks the facility manager for its additional
 * data. The nightly irrigation flag in that data shows or hides the second meter. The confirm
 * button validates the fields, maps any AggregateException of ArgumentException entries onto them,
 * and otherwise forwards account, facility and readings as extras. Typing in a field clears its
 * message and warning icon, and tapping either meter area opens the coach mark activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Method;

using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;

using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Exceptions;

using Torbevan.C2M2.Data.Model;

using Newtonsoft.Json;
using System.Collections.Generic;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/PowerMeasurement", Icon = "@drawable/ActionBarPowerMeasurement", ProtocolLabel = "@string/PowerMeasurementProtocol")]
    [Request(FinishOnCancel = true)]
    public class PowerMeasurementRequestScreen : RequestFragment
    {
        #region Fields
        IFacilityManager _facilityManager;

        private EditText _readingNumberMeterOneEditText;

        private TextView _readingNumberMeterOneMessageTextView;

        private TextView _readingNumberMeterOneLabel;

        /// <summary>
        /// Filled by Validate through TryParse; when parsing fails the out value is 0.
        /// </summary>
        private int _readingNumberMeterOne;

        private int _readingNumberMeterTwo;

        private LinearLayout _mainLayout;

        private EditText _readingNumberMeterTwoEditText;

        private TextView _readingNumberMeterTwoMessageTextView;

        private Button _confirmationButton;

        private LinearLayout _meterOneLayout;

        private LinearLayout _meterTwoLayout;

        /// <summary>
        /// Stays false until the request in OnStart completes, so until then meter two is neither
        /// shown nor required.
        /// </summary>
        private bool _nightlyIrrigation;
        #endregion

        #region Methods
        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.PowerMeasurementLayout, null);
        }

        /// <summary>
        /// Override for exceptions that reach the base class request handling: a service failure
        /// (no connection, server error) gets the base alert; anything else flags meter one as
        /// required.
        /// </summary>
        protected override void HandleException(Exception ex)
        {
            if (ex is ServiceException) { base.HandleException(ex); return; }

            var drawable = Resources.GetDrawable(Resource.Drawable.WarningIcon);

            ShowErrorMessage(_readingNumberMeterOneEditText, _readingNumberMeterOneMessageTextView, Resource.String.InstallationNumberIsRequired, drawable);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _mainLayout = view.FindViewById<LinearLayout>(Resource.Id.ReadingLayout);

            this._readingNumberMeterOneLabel = view.FindViewById<TextView>(Resource.Id.MeterOneLabel);

            this._readingNumberMeterOneEditText = view.FindViewById<EditText>(Resource.Id.readingNumberMeterOneEditText);
            // AfterTextChanged fires on every edit, so the error state clears as soon as the user
            // changes the field.
            this._readingNumberMeterOneEditText.AfterTextChanged += ReadingNumberTextChanged;

            this._readingNumberMeterOneMessageTextView = view.FindViewById<TextView>(Resource.Id.readingNumberMeterOneMessage);

            this._readingNumberMeterTwoEditText = view.FindViewById<EditText>(Resource.Id.readingNumberMeterTwoEditText);
            this._readingNumberMeterTwoEditText.AfterTextChanged += ReadingNumberMeterTwoTextChanged;

            this._readingNumberMeterTwoMessageTextView = view.FindViewById<TextView>(Resource.Id.readingNumberMeterTwoMessage);

            this._meterOneLayout = view.FindViewById<LinearLayout>(Resource.Id.meterOneLayout);
            this._meterTwoLayout = view.FindViewById<LinearLayout>(Resource.Id.meterTwoLayout);
            this._meterOneLayout.Click += CoachMarkButtonClick;
            // Both meter areas share one handler and open the same coach mark.
            this._meterTwoLayout.Click += CoachMarkButtonClick;

            this._confirmationButton = view.FindViewById<Button>(Resource.Id.confirmationButton);
            this._confirmationButton.Click += ConfirmationButtonClicked;
        }

        private void ReadingNumberTextChanged(object sender, global::Android.Text.AfterTextChangedEventArgs e)
        {
            this._readingNumberMeterOneMessageTextView.Visibility = ViewStates.Gone;

            this._readingNumberMeterOneEditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
        }

        private void ReadingNumberMeterTwoTextChanged(object sender, global::Android.Text.AfterTextChangedEventArgs e)
        {
            this._readingNumberMeterTwoMessageTextView.Visibility = ViewStates.Gone;

            this._readingNumberMeterTwoEditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
        }

        void CoachMarkButtonClick(object sender, EventArgs e)
        {
            StartPowerMeasurementCoachMarkScreen();
        }

        /// <summary>
        /// Only the AggregateException from Validate is caught here; when Validate throws, the
        /// keyboard stays open and no screen is started.
        /// </summary>
        void ConfirmationButtonClicked(object sender, EventArgs e)
        {
            try
            {
                Validate();

                HideKeyboard();
                
                if (!_nightlyIrrigation)
                {
                    // Readings come from the fields Validate has just filled; meter two is sent
                    // only when nightly irrigation is on.
                    StartPowerMeasurementEstimatedValueScreen(_readingNumberMeterOne);
                }
                else
                {
                    StartPowerMeasurementEstimatedValueScreen(_readingNumberMeterOne, _readingNumberMeterTwo);
                }

                AnalyticsAdapter.Tracker.StartTrackPageView(this);
            }
            catch (AggregateException ex)
            {
                HandleException(ex);
            }
        }

        private void StartPowerMeasurementCoachMarkScreen()
        {
            var intent = new Intent();
            intent.SetClass(this.Activity, typeof(PowerMeasurementCoachMarkActivity));

            StartActivity(intent);
            Activity.OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
        }

        /// <summary>
        /// measureTwo defaults to null for the single-meter case.
        /// </summary>
        private void StartPowerMeasurementEstimatedValueScreen(int measureOne, int? measureTwo = null)
        {
            var intent = new Intent();

            // The account is read from the arguments and serialized again, while the facility JSON
            // is forwarded untouched.
            var accountJSON = JsonConvert.SerializeObject(GetAccountFromArgument());

            intent.PutExtra("AccountJSON", accountJSON);
            intent.PutExtra("FacilityJSON", Arguments.GetString("FacilityJSON"));
            intent.PutExtra("MeasureOne", measureOne);

            // MeasureTwo is always sent as a serialized int?: null becomes the text null and 3870
            // becomes 3870, which the estimated-value screen deserializes to pick its registration
            // call.
            var measureTwoJSON = JsonConvert.SerializeObject(measureTwo);

            intent.PutExtra("MeasureTwo", measureTwoJSON);

            intent.SetClassName(this.Activity, typeof(PowerMeasurementEstimatedValueScreen));

            StartFragment(intent);
        }

        private void StartAttendanceErrorScreen(string message, string protocol)
        {
            var intent = new Intent();
            intent.PutExtra("ProtocolLabel", GetString(Resource.String.PowerMeasurementProtocol));
            intent.PutExtra("Protocol", protocol);
            intent.PutExtra("ResultMessage", message);

            intent.SetClassName(this.Activity, typeof(AttendanceNoticeScreen));

            StartFragment(intent);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Taken in OnCreate so it is in place before OnStart issues the request.
            _facilityManager = ManagerFactory.FacilityManager;
        }

        /// <summary>
        /// Reveals the reading layout. With nightly irrigation meter two appears and meter one's
        /// label switches to the MeterOne string; otherwise meter two stays hidden.
        /// </summary>
        private void SetLayout(bool nightlyIrrigations)
        {
            _mainLayout.Visibility = ViewStates.Visible;

            if (nightlyIrrigations)
            {
                _meterTwoLayout.Visibility = ViewStates.Visible;

                this._readingNumberMeterOneLabel.Text = GetString(Resource.String.MeterOne);
            }
            else
            {
                _meterTwoLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The request runs in MakeRequestAsync, and OnStart runs again whenever the screen becomes
        /// visible, so the additional data is fetched and the layout set each time.
        /// </summary>
        public override async void OnStart()
        {
          base.OnStart();

          await MakeRequestAsync(async () =>
            {
                var facility = JsonConvert.DeserializeObject<Install>(Arguments.GetString("FacilityJSON"));

                // Looked up by the Id of the facility taken from the argument JSON.
                var installExtraInformation  = await _facilityManager.GetInstallAdditionalData(facility.Id);
                
                _nightlyIrrigation = installExtraInformation.NightlyIrrigation;
                
                SetLayout( _nightlyIrrigation);
            });
        }


        /// <summary>
        /// Parses both fields into the reading fields and collects one ArgumentException per
        /// problem before throwing them together, so both fields can be flagged at once. For
        /// example, with nightly irrigation, an empty meter one and a meter two of 12a give
        /// MeterOneEmpty and MeterTwoEmpty; without it, meter two is parsed but never reported.
        /// Text beyond Int32 range fails TryParse the same way as text that is not a number.
        /// </summary>
        public void Validate()
        {
            IList<Exception> validations = new List<Exception>();

            var drawable = Resources.GetDrawable(Resource.Drawable.WarningIcon);

            if (!Int32.TryParse(_readingNumberMeterOneEditText.Text, out _readingNumberMeterOne))
            {
                validations.Add(new ArgumentException("Argument is invalid.", "MeterOneEmpty"));
            }

            // TryParse runs before the flag test, so _readingNumberMeterTwo is overwritten even
            // when only one meter is used.
            if ((!Int32.TryParse(_readingNumberMeterTwoEditText.Text, out _readingNumberMeterTwo)) && _nightlyIrrigation)
            {
                validations.Add(new ArgumentException("Argument is invalid.", "MeterTwoEmpty"));
            }

            if (validations.Count > 0)
            {
                throw new AggregateException(validations);
            }
        }

        /// <summary>
        /// This private AggregateException overload is more specific than the Exception override,
        /// so the call in ConfirmationButtonClicked binds here, and the override only sees
        /// exceptions routed through the base request handling. Entries that are not
        /// ArgumentException, or that carry other names, are skipped.
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            var drawable = Resources.GetDrawable(Resource.Drawable.WarningIcon);

            foreach (var exception in ex.InnerExceptions)
            {
                if (exception is ArgumentException)
                {
                    var argException = (ArgumentException)exception;

                    switch (argException.ParamName)
                    {
                        case "MeterOneEmpty":
                            ShowErrorMessage(_readingNumberMeterOneEditText, _readingNumberMeterOneMessageTextView, Resource.String.InstallationNumberIsRequired, drawable);
                            break;

                        case "MeterTwoEmpty":
                            ShowErrorMessage(_readingNumberMeterTwoEditText, _readingNumberMeterTwoMessageTextView, Resource.String.InstallationNumberIsRequired, drawable);
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
