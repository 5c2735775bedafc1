/*
 * Shows CustomerNumberInfoScreen as a one-time screen. OnCreate sets the holder layout, each
 * OnResume starts the screen through StartFragment, and OnPause finishes the activity. Leaving the
 * screen in any way therefore closes it, and it is not shown again on return. Back and Finish
 * close it with the reverse slide animation.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Screens;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	[Activity(Label = "@string/AccountCustomerNumber", Icon = "@drawable/ActionBarAttendance", Theme = "@style/Theme.Syteto", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class CustomerNumberCoachMarkActivity : BaseActivity
    {
        protected bool _addList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);            
            SetContentView(Resource.Layout.HolderView);
        }

        protected override void Back()
        {
            Finish();
        }

        public override void Finish()
        {
            base.Finish();
            // Set after base.Finish so the exit uses the back slide pair.
            this.OverridePendingTransition(Resource.Animation.slide_in_back, Resource.Animation.slide_out_back);
        }

        protected override void OnResume()
        {
            base.OnResume();
            StartCoachMarkScreen();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Finishing on pause means this activity never comes back from the background, so the
            // OnResume start runs for a single visible session.
            Finish();
        }

        private void StartCoachMarkScreen()
        {
            var intent = new Intent();
            intent.SetClassName(this, typeof(CustomerNumberInfoScreen));
            StartFragment(intent);
        }
    }
}
