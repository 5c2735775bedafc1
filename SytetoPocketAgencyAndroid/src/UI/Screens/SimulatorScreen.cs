/*
 * Hosts the simulator as two swipeable pages under a tab strip, with the equipment page first and
 * the candle power page second. Each page is built with a reference to this screen and calls
 * Simulate when a calculation succeeds. Simulate opens SimulatorResultScreen with the
 * CalculationParcelable attached as the Calculation extra. The pager adapter is created along with
 * the views and disposed when they are destroyed.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Library.Android.Widget.PagerSlidingTabStrip;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    // MENU
    [Fragment(Label = "@string/Simulator", Menu = Resource.Menu.fragment_simulator, Icon = "@drawable/ActionBarSimulator")]
    public class SimulatorScreen : BaseFragment
    {
        private TabView _tabs;
        private global::Android.Support.V4.View.ViewPager _viewPager;

        /// <summary>
        /// Created anew in AfterViews each time the view is built, and disposed in OnDestroyView.
        /// </summary>
        private BasePagerAdapter _adapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }


        /// <summary>
        /// Mapeamento do layout.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.simulator, null);

            #region PagerSlidingTabStrip + ViewPager
            this.AfterViews(view);
            #endregion

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Releases the adapter made in AfterViews; OnCreateView builds a fresh one the next
            // time the view is created.
            this._adapter.Dispose();
        }


        /// <summary>
        /// Método onde fazemos a instanciação das views e seus valores
        /// </summary>
        private void AfterViews(View view)
        {
            this._tabs = view.FindViewById<TabView>(Resource.Id.simulatorTabs);
            this._viewPager = view.FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.simulatorviewpager);

            List<global::Android.Support.V4.App.Fragment> list = new List<global::Android.Support.V4.App.Fragment>()
            {
                // Passing this lets each page call Simulate directly. Pages rebuilt without this
                // reference look the screen up by tag instead.
                new SimulatorEquipmentScreen(this),
                new SimulatorCandlePowerScreen(this)
            };

            // The pages are managed through the Activity's SupportFragmentManager, not a child
            // manager of this fragment.
            this._adapter = new BasePagerAdapter(this.Activity, this.Activity.SupportFragmentManager, list);
            this._viewPager.Adapter = _adapter;

            this._tabs.SetViewPager(this._viewPager, null);
        }

        public void Simulate(CalculationParcelable calculation)
        {
            this.StartSimulatorResultScreen(calculation);
        }
        #region Navegação  entre as telas

        private void StartSimulatorResultScreen(CalculationParcelable calculation)
        {
            Intent intent = new Intent();

            intent.SetClassName(this.Activity, typeof(SimulatorResultScreen));
            // SimulatorResultScreen reads its parcelable from its arguments under this same
            // Calculation key.
            intent.PutExtra("Calculation", calculation);

            this.StartFragment(intent);
        }

        #endregion

        public override void OnStart()
        {
            base.OnStart();

            AnalyticsAdapter.Tracker.StartTrackPageView(this, null);
        }

        public override void OnStop()
        {
            base.OnStop();

            AnalyticsAdapter.Tracker.StopTrack(this);
        }

    }
}
