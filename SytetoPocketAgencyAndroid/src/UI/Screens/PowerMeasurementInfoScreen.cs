/*
 * Shows a static power-measurement information layout and reports its visibility to analytics,
 * opening a page view when the fragment starts and closing it when it stops.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    /// <summary>
    /// Static information screen about power measurement, with page tracking only.
    /// </summary>
    [Fragment]
    public class PowerMeasurementInfoScreen : BaseFragment
    {
        /// <summary>
        /// No views are looked up and no handlers are attached, so the inflated layout is returned
        /// unchanged.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated with a null parent, so the container's layout params are not applied to the
            // root view.
            return inflater.Inflate(Resource.Layout.ScreenPowerMeasurementInfo, null);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Started here and stopped in OnStop so tracking matches visibility.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }
        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
