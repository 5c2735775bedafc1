/*
 * Lets the user pick or type a kind of equipment, plus hours per day and days per month, then
 * simulates its consumption. The autocomplete field is fed by the simulator manager's equipment
 * list. On simulate, the typed text is matched case-insensitively against that list; unmatched
 * text becomes a new Equipment that carries only that text as its type. The resulting
 * EquipmentCalculation is simulated, packed into a CalculationParcelable and passed to the parent
 * SimulatorScreen. AggregateException failures are mapped to per-field warnings by parameter name.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/SimulatorSelectDevice", Icon = "@drawable/ActionBarSimulator")]
    public class SimulatorEquipmentScreen : RequestFragment
    {
        #region Atributos do layout
        protected AutoCompleteTextView _equipmentAutoCompleteTextView;
        protected EditText _hoursPerDayEditText;
        protected EditText _daysPerMonthEditText;

        private TextView _equipmentMessageTextView;
        private TextView _hoursPerDayMessageTextView;
        private TextView _daysPerMonthMessageTextView;

        protected Button _simulateButton;

        /// <summary>
        /// Supplies suggestions from the equipment list, which is loaded once in OnInjectViews.
        /// </summary>
        protected EquipmentListAdapter _adapter;
        #endregion

        #region Atributos internos
        private ISimulatorManager _simulatorManager;
        /// <summary>
        /// Parent screen that receives finished simulations. When the default constructor was used,
        /// OnCreate looks it up.
        /// </summary>
        protected SimulatorScreen _screen;
        #endregion

        public SimulatorEquipmentScreen(SimulatorScreen screen)
        {
            this._screen = screen;
        }

        /// <summary>
        /// For the system, which rebuilds a page with no arguments; OnCreate then finds the
        /// simulator screen under its tag.
        /// </summary>
        public SimulatorEquipmentScreen()
        {
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _simulatorManager = ManagerFactory.SimulatorManager;
            // When no screen was passed, it is found under the tag equal to SimulatorScreen's full
            // type name.
            _screen = _screen ?? (SimulatorScreen)Activity.SupportFragmentManager.FindFragmentByTag(typeof(SimulatorScreen).FullName);
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.simulatorequipment, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            // The equipment input and its message view are looked up under the
            // simulator_candlePower ids in this layout.
            this._equipmentMessageTextView = view.FindViewById<TextView>(Resource.Id.simulator_candlePower_message);
            this._hoursPerDayMessageTextView = view.FindViewById<TextView>(Resource.Id.simulator_hoursPerDay_message);
            this._daysPerMonthMessageTextView = view.FindViewById<TextView>(Resource.Id.simulator_daysPerMonth_message);
           
            this._equipmentAutoCompleteTextView = view.FindViewById<AutoCompleteTextView>(Resource.Id.simulator_candlePower);
            this._equipmentAutoCompleteTextView.AddTextChangedListener(new FieldTextWatcher(this._equipmentAutoCompleteTextView, this._equipmentMessageTextView));
            // A threshold of 1 shows suggestions after the first typed character.
            this._equipmentAutoCompleteTextView.Threshold = 1;
            this._equipmentAutoCompleteTextView.SetHintTextColor(Color.Gray);
            
            this._hoursPerDayEditText = view.FindViewById<EditText>(Resource.Id.simulator_hoursPerDay);
            this._hoursPerDayEditText.AddTextChangedListener(new FieldTextWatcher(this._hoursPerDayEditText, this._hoursPerDayMessageTextView));

            this._daysPerMonthEditText = view.FindViewById<EditText>(Resource.Id.simulator_daysPerMonth);
            this._daysPerMonthEditText.AddTextChangedListener(new FieldTextWatcher(this._daysPerMonthEditText, this._daysPerMonthMessageTextView));

            // This relies on _simulatorManager having been set in OnCreate. The list read here
            // only feeds suggestions; SimulateButtonClick reads it again to match the typed text.
            this._adapter = new EquipmentListAdapter(base.Activity, this._simulatorManager.GetEquipments().ToList());
            this._equipmentAutoCompleteTextView.Adapter = _adapter;

            this._simulateButton = view.FindViewById<Button>(Resource.Id.simulator_simulateBtn);
            this._simulateButton.Click += SimulateButtonClick;
        }

        /// <summary>
        /// Ação do botão simular.
        /// </summary>
        void SimulateButtonClick(object sender, EventArgs e)
        {
            this.HideKeyboard();

            this.MakeRequest(() =>
            {
                try
                {
                    // equipamento pode vir do banco ou ser informado manualmente
                    var desc = _equipmentAutoCompleteTextView.Text;
                    // The match ignores case and uses the invariant culture. For example, typing
                    // "tv" finds an entry whose Type is "TV", but "tv set" does not.
                    var equipment = _simulatorManager.GetEquipments().FirstOrDefault(x => x.Type.Equals(desc, StringComparison.InvariantCultureIgnoreCase));

                    // With no match, a bare Equipment holds only the typed text, even when it is
                    // empty. No check of that text happens here.
                    if (equipment == null)
                    {
                        equipment = new Equipment();
                        equipment.Type = desc;
                    }

                    var hoursPerDay = _hoursPerDayEditText.Text;
                    var daysPerMonth = _daysPerMonthEditText.Text;
                    var calculation = new EquipmentCalculation(equipment, hoursPerDay, daysPerMonth);
                    // Simulate runs before the parcelable is built, so the parcelable carries its
                    // result.
                    _simulatorManager.Simulate(calculation);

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
            // Each inner ArgumentException is checked, so several fields can be flagged at once.
            // Unlisted names and other exception types are ignored.
            foreach (var exception in ex.InnerExceptions)
            {
                var exArg = exception as ArgumentException;
                if (exArg != null)
                {
                    switch (exArg.ParamName)
                    {
                        case "EquipmentInvalid":
                            this.ShowErrorMessage(this._equipmentAutoCompleteTextView, this._equipmentMessageTextView, Resource.String.SimulatorEquipmentInvalid, drawable);
                            break;
                        case "HoursPerDayInvalid":
                            this.ShowErrorMessage(this._hoursPerDayEditText, this._hoursPerDayMessageTextView, Resource.String.SimulatorHoursPerDayInvalid, drawable);
                            break;
                        case "DaysPerMonthInvalid":
                            this.ShowErrorMessage(this._daysPerMonthEditText, this._daysPerMonthMessageTextView, Resource.String.SimulatorDaysPerMonthInvalid, drawable);
                            break;
                        case "EquipmentEmpty":
                            // An empty equipment field shows the SimulatorCandlePowerEmpty
                            // message.
                            this.ShowErrorMessage(this._equipmentAutoCompleteTextView, this._equipmentMessageTextView, Resource.String.SimulatorCandlePowerEmpty, drawable);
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
