/*
 * Shows the outcome of one simulation from a CalculationParcelable passed in the fragment
 * arguments. The parcelable is read once in OnCreate and the views are found in OnInjectViews.
 * Each OnResume then fills the five text views through MakeRequest.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Simulator", Icon = "@drawable/ActionBarSimulator")]
    [Request(RequestOnResume = true, FinishOnCancel = true)]
    public class SimulatorResultScreen : RequestFragment
    {
        // atributos de interface
        private TextView _consumptionTextView;
        private TextView _simulatedTitleTextView;
        private TextView _simulatedTextView;
        private TextView _hoursPerDayTextView;
        private TextView _daysPerMonthTextView;

        // atributo para salvar os parâmetros da simulação
        private CalculationParcelable _calc;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The key matches the extra that SimulatorScreen attaches. The stored object is reused
            // on every resume.
            _calc = (CalculationParcelable)Arguments.GetParcelable("Calculation");
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.simulatorresult, null);
        }

        public override void OnResume()
        {
            base.OnResume();

            #region Faz a requisição da simulação
            // seta o layout
            Action request = () =>
            {
                // SetLayout needs both _calc and the injected views, so it runs from OnResume
                // rather than from OnCreate.
                SetLayout(_calc);
            };

            this.MakeRequest(request);
            #endregion
        }

        /// <summary>
        /// Método onde fazemos as "injeções" de componentes de interface
        /// </summary>
        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            this._consumptionTextView = view.FindViewById<TextView>(Resource.Id.simulator_simulationResultConsumption);
            this._simulatedTitleTextView = view.FindViewById<TextView>(Resource.Id.simulator_simulationResultName);
            this._simulatedTextView = view.FindViewById<TextView>(Resource.Id.simulator_simulationResultValue);
            this._hoursPerDayTextView = view.FindViewById<TextView>(Resource.Id.simulator_hoursPerDay);
            this._daysPerMonthTextView = view.FindViewById<TextView>(Resource.Id.simulator_daysPerMonth);
        }

        /// <summary>
        /// Método responsável por setar o layout
        /// </summary>
        private void SetLayout(CalculationParcelable calculation)
        {
            _consumptionTextView.Text = string.Format(this.GetString(Resource.String.SimulatorResultConsumption), Convert.ToDouble(calculation.Consumption));
            // HoursPerDay and DaysPerMonth are already strings, so ToString returns them
            // unchanged.
            _hoursPerDayTextView.Text = calculation.HoursPerDay.ToString();
            _daysPerMonthTextView.Text = calculation.DaysPerMonth.ToString();
            _simulatedTitleTextView.Text = calculation.Label;
            _simulatedTextView.Text = calculation.Value;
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
