/*
 * Registers a power meter reading for a facility and shows the result: an estimated value for a
 * single reading, or a confirmation notice when a second, nightly irrigation reading is present.
 * OnCreate takes the manager from ManagerFactory, OnInjectViews binds the views, and OnResume runs
 * the registration inside MakeRequestAsync and then fills the layout. The facility, the second
 * reading and the registration result are kept in fields, so later resumes redraw without
 * registering again. The request screen supplies the arguments: MeasureOne as an int, FacilityJSON
 * and AccountJSON as JSON, and MeasureTwo as a JSON nullable int.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Torbevan.C2M2.Data.Model;

using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;

using Newtonsoft.Json;


namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/PowerMeasurement", Icon = "@drawable/ActionBarPowerMeasurement", ParentFragment = typeof(AttendanceScreen), ProtocolLabel = "@string/PowerMeasurementProtocol", CancelIgnoreParent = true)]
    [Request(FinishOnCancel = true)]
    public class PowerMeasurementEstimatedValueScreen : RequestFragment
    {
        #region Fields
        private IPowerMeasurementManager _powerMeasurementManager;
        private TextView _protocolTitleTextView;
        private TextView _protocolTextView;
        private TextView _estimatedValueTextView;
        private TextView _addressTextView;
        private TextView _postalCodeTextView;
        private TextView _facilityNoticeTextView;
        private TextView _powerMeasurementResponseSucessTextView;
        private ImageView _sucessImageView;

        private LinearLayout _mainLayout;

        /// <summary>
        /// Cached between resumes; _measureTwo also picks the layout branch in SetLayout.
        /// </summary>
        private Install _facility;
        private PowerMeasurement _powerMeasurement;
        private int? _measureTwo;
        #endregion

        #region Methods
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Resolved in OnCreate so the manager is in place before OnResume starts the
            // registration.
            _powerMeasurementManager = ManagerFactory.PowerMeasurementManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.PowerMeasurementEstimatedValueLayout, null);
        }

        public override async void OnResume()
        {
            base.OnResume();

            await MakeRequestAsync(async () =>
            {
                // Registration happens only while either cached value is missing, so returning to
                // this screen does not send the reading a second time.
                if (_powerMeasurement == null || _facility == null)
                {
                    var measureOne = Arguments.GetInt("MeasureOne");
                    var account = GetAccountFromArgument();
                    var facilityJSON = Arguments.GetString("FacilityJSON");

                    _facility = JsonConvert.DeserializeObject<Install>(facilityJSON);

                    var measureTwoJSON = Arguments.GetString("MeasureTwo");
                    
                    // MeasureTwo holds a serialized int?: the text null gives null and selects
                    // single-meter registration, while for example 4521 selects the nightly
                    // irrigation call with both readings.
                    _measureTwo = JsonConvert.DeserializeObject<int?>(measureTwoJSON);

                    if (_measureTwo == null)
                    {
                        _powerMeasurement = await _powerMeasurementManager.RegisterPowerMeasurementAsync(account, _facility, measureOne);
                    }
                    else
                    {
                        _powerMeasurement = await _powerMeasurementManager.RegisterPowerMeasurementNightlyIrrigationAsync(account, _facility, measureOne, _measureTwo.Value);
                    }
                }

                // Runs on every resume; on the first it follows the registration, and afterwards
                // it reuses the cached result.
                SetLayout(_powerMeasurement, _facility);
            });
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.protocolTitleTextView);
            _protocolTextView = view.FindViewById<TextView>(Resource.Id.protocolTextView);
            _estimatedValueTextView = view.FindViewById<TextView>(Resource.Id.estimatedValueTextView);
            _addressTextView = view.FindViewById<TextView>(Resource.Id.addressTextView);
            _postalCodeTextView = view.FindViewById<TextView>(Resource.Id.postalCodeTextView);
            _facilityNoticeTextView = view.FindViewById<TextView>(Resource.Id.facilityNoticeTextView);
            _sucessImageView = view.FindViewById<ImageView>(Resource.Id.SucessImage);
            _powerMeasurementResponseSucessTextView = view.FindViewById<TextView>(Resource.Id.PowerMeasurementResponseSucessTextView);

            _mainLayout = view.FindViewById<LinearLayout>(Resource.Id.mainLayout);
        }

        private void SetLayout(PowerMeasurement powerMeasurement, Install facility)
        {
             _protocolTitleTextView.Text = Resources.GetString(Resource.String.PowerMeasurementProtocol);
             _protocolTextView.Text = powerMeasurement.Protocol;

            // For a single reading, the value is shown with the C2 pattern through the overload
            // that takes the activity. For two readings no value is shown, and the success text,
            // icon and a fixed notice replace it.
            if (_measureTwo == null)
            {
                _estimatedValueTextView.Text = powerMeasurement.Value.ToString("C2", this.Activity);
            }
            else
            {
                _powerMeasurementResponseSucessTextView.Text = GetString(Resource.String.reading_succes);
                _sucessImageView.Visibility = ViewStates.Visible;
                _estimatedValueTextView.Visibility = ViewStates.Gone;
                _facilityNoticeTextView.Text = "A nossa equipe irá entrar em contato para atendê-lo. Solicitação referente ao endereço: ";
            }

            _addressTextView.Text = facility.Address.ToString();
            _postalCodeTextView.Text = facility.Address.Zipcode;

            // The main layout becomes visible only after every field above has been filled.
            _mainLayout.Visibility = ViewStates.Visible;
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
	    #endregion
    }
}
