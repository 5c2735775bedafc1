/*
 * Launcher activity: calls GcmWrapper.RegisterInGCMIfNeeded, then starts MainActivity with
 * CoachMark set to true; NoHistory keeps the splash off the back stack once it is left.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace Syteto.PocketAgency.Android.UI.Activities.Splash
{
    [Activity(NoHistory = true, Theme = "@style/Theme.Splash", MainLauncher = true)]
	public class SplashActivity : Activity
    {
		protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate(bundle);

			GcmWrapper.RegisterInGCMIfNeeded(this);

			var intent = new Intent();
			intent.SetClass(this, typeof(MainActivity));
			intent.PutExtra("CoachMark", true);

			StartActivity(intent);
		}
	}
}
