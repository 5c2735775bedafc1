/*
 * Lets the user enter a candle power, hours per day and days per month, then simulates the
 * resulting consumption. The three raw texts go into a CandlePowerCalculation that the simulator
 * manager processes. On success, the result is packed into a CalculationParcelable and handed to
 * the parent SimulatorScreen, which opens the result page. Failures come back as an
 * AggregateException whose ArgumentException parameter names pick the field and message to flag.
 * Text watchers tie each input to its own message view.
 */
using System;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/SimulatorCandlePowerInsert", Icon = "@drawable/ActionBarSimulator")]
    public class SimulatorCandlePowerScreen : RequestFragment
    {
        #region Atributos do layout
        private EditText _candlePowerEditText;
        private EditText _hoursPerDayEditText;
        private EditText _daysPerMonthEditText;
        private Button _simulateButton;

        private TextView _candlePowerMessageTextView;
        private TextView _hoursPerDayMessageTextView;
        private TextView _daysPerMonthMessageTextView;
        #endregion

        #region Atributos internos
        /// <summary>
        /// Taken from ManagerFactory in OnCreate and used for every simulation.
        /// </summary>
        private ISimulatorManager _simulatorManager;
        /// <summary>
        /// Parent screen that receives finished simulations. It is passed to the constructor when
        /// SimulatorScreen builds this page, and looked up in OnCreate otherwise.
        /// </summary>
        protected SimulatorScreen _screen;
        #endregion

        public SimulatorCandlePowerScreen(SimulatorScreen screen)
        {
            this._screen = screen;
        }

        /// <summary>
        /// For the system, which rebuilds a page with no arguments; OnCreate then finds the
        /// simulator screen under its tag.
        /// </summary>
        public SimulatorCandlePowerScreen()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _simulatorManager = ManagerFactory.SimulatorManager;
            // Keeps the screen passed in. When none was passed, it fetches the fragment registered
            // under SimulatorScreen's full type name as its tag, so that screen must be findable
            // there for Simulate to reach it.
            _screen = _screen ?? (SimulatorScreen)Activity.SupportFragmentManager.FindFragmentByTag(typeof(SimulatorScreen).FullName);
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.simulatorcandlepower, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            this._candlePowerMessageTextView = view.FindViewById<TextView>(Resource.Id.simulator_candlePower_message);
            this._hoursPerDayMessageTextView = view.FindViewById<TextView>(Resource.Id.simulator_hoursPerDay_message);
            this._daysPerMonthMessageTextView = view.FindViewById<TextView>(Resource.Id.simulator_daysPerMonth_message);
            
            this._candlePowerEditText = view.FindViewById<EditText>(Resource.Id.simulatorcandlepower_candlePowerTextView);
            // Each input is paired with its own message view through a FieldTextWatcher. These are
            // the same view pairs that HandleException targets.
            this._candlePowerEditText.AddTextChangedListener(new FieldTextWatcher(this._candlePowerEditText, this._candlePowerMessageTextView));
            this._hoursPerDayEditText = view.FindViewById<EditText>(Resource.Id.simulator_hoursPerDay);
            this._hoursPerDayEditText.AddTextChangedListener(new FieldTextWatcher(this._hoursPerDayEditText, this._hoursPerDayMessageTextView));
            this._daysPerMonthEditText = view.FindViewById<EditText>(Resource.Id.simulator_daysPerMonth);
            this._daysPerMonthEditText.AddTextChangedListener(new FieldTextWatcher(this._daysPerMonthEditText, this._daysPerMonthMessageTextView));
            this._simulateButton = view.FindViewById<Button>(Resource.Id.simulator_simulateBtn);
            this._simulateButton.Click += SimulateButtonClick;
        }

        /// <summary>
        /// Ação do botão simular.
        /// </summary>
        void SimulateButtonClick(object sender, EventArgs e)
        {
            this.HideKeyboard();

            // The work runs inside MakeRequest. Only AggregateException is caught here, so any
            // other exception leaves this block.
            this.MakeRequest(() =>
            {
                try
                {
                    // No parsing happens here: the texts are handed over unchanged, and problems
                    // are expected back as an AggregateException.
                    var candlePower = _candlePowerEditText.Text; ;
                    var hoursPerDay = _hoursPerDayEditText.Text;
                    var daysPerMonth = _daysPerMonthEditText.Text;

                    var calculation = new CandlePowerCalculation(candlePower, hoursPerDay, daysPerMonth);
                    _simulatorManager.Simulate(calculation);

                    // The parcelable is built only after Simulate returns without throwing, so it
                    // carries the simulated consumption.
                    CalculationParcelable parcelable = new CalculationParcelable(this.Activity, calculation);
                    _screen.Simulate(parcelable);
                }
                catch (AggregateException ex)
                {
                    this.HandleException(ex);
                }
            });
        }

        /// <summary>
        /// Método que faz manipulação da exceção ocorrida.
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            var drawable = Resources.GetDrawable(Resource.Drawable.warning_16x16);
            // Every inner exception is checked, so one failure can flag several fields at once.
            // Names not listed below, and exceptions that are not ArgumentException, are ignored.
            foreach (var exception in ex.InnerExceptions)
            {
                var exArg = exception as ArgumentException;
                if (exArg != null)
                {
                    switch (exArg.ParamName)
                    {
                        // The Invalid and Empty variants target the same field with different
                        // messages; for example, CandlePowerEmpty and CandlePowerInvalid both mark
                        // the candle power input.
                        case "CandlePowerInvalid":
                            this.ShowErrorMessage(this._candlePowerEditText, this._candlePowerMessageTextView, Resource.String.SimulatorCandlePowerInvalid, drawable);
                            break;
                        case "HoursPerDayInvalid":
                            this.ShowErrorMessage(this._hoursPerDayEditText, this._hoursPerDayMessageTextView, Resource.String.SimulatorHoursPerDayInvalid, drawable);
                            break;
                        case "DaysPerMonthInvalid":
                            this.ShowErrorMessage(this._daysPerMonthEditText, this._daysPerMonthMessageTextView, Resource.String.SimulatorDaysPerMonthInvalid, drawable);
                            break;
                        case "CandlePowerEmpty":
                            this.ShowErrorMessage(this._candlePowerEditText, this._candlePowerMessageTextView, Resource.String.SimulatorCandlePowerEmpty, drawable);
                            break;
                        case "HoursPerDayEmpty":
                            this.ShowErrorMessage(this._hoursPerDayEditText, this._hoursPerDayMessageTextView, Resource.String.SimulatorHoursPerDayEmpty, drawable);
                            break;
                        case "DaysPerMonthEmpty":
                            this.ShowErrorMessage(this._daysPerMonthEditText, this._daysPerMonthMessageTextView, Resource.String.SimulatorDaysPerMonthEmpty, drawable);
                            break;
                    }
                }
            }
        }
    
        public override void OnStart()
        {
            base.OnStart();

            // Page-view tracking starts here and is closed by StopTrack in OnStop.
            AnalyticsAdapter.Tracker.StartTrackPageView(this, null);
        }

        public override void OnStop()
        {
            base.OnStop();

            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
