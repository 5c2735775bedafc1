/*
 * Shows a static institutional page inflated from its layout and records a page view that starts
 * in OnStart and stops in OnStop.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Institutional", Menu = Resource.Menu.GeneralOptionsMenu, Icon = "@drawable/ActionBarInstitutional")]
    public class InstitutionalScreen : BaseFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout needs no lookups or handlers, so it is returned as inflated, with a null
            // root.
            return inflater.Inflate(Resource.Layout.ScreenInstitutional, null);
        }

        public override void OnStart()
        {
            base.OnStart();
            // This call is paired with StopTrack in OnStop.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }
        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
