/*
 * Shows the Contact screen inside the shared holder layout. OnCreate pushes ContactScreen onto the
 * fragment back stack through _fragmentManager, then sets the action bar to show only a plain
 * title. Back and Finish close the activity with the reverse slide animation.
 */
using Android.App;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android.Content;
using Android.Content.PM;
using Syteto.PocketAgency.Android.UI.Screens;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Activities
{
    [Activity(Theme = "@style/Theme.Syteto", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactActivity : BaseActivity
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.HolderView);

            StartContactScreen();

            SupportActionBar.SetDisplayShowCustomEnabled(false);
            SupportActionBar.SetDisplayShowHomeEnabled(false);
            SupportActionBar.SetDisplayShowTitleEnabled(true);
            SupportActionBar.SetDisplayUseLogoEnabled(false);
        }

        protected override void Back()
        {
            this.Finish();
        }

        public override void Finish()
        {
            base.Finish();
            // Set after base.Finish so the exit plays the back slide pair instead of the default
            // animation.
            this.OverridePendingTransition(Resource.Animation.slide_in_back, Resource.Animation.slide_out_back);
        }

        private void StartContactScreen()
        {
            var intent = new Intent();
            intent.SetClassName(this, typeof(ContactScreen));
            _fragmentManager.PushBackStack(intent);
        }
    }
}
