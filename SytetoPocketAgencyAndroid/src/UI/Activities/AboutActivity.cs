/*
 * Shows the About screen inside the shared holder layout. OnCreate pushes AboutScreen onto the
 * fragment back stack through _fragmentManager, then sets the action bar to show only a plain
 * title with no logo, home icon or custom view. Back and Finish close the activity with the
 * reverse slide animation.
 */
using Android.App;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android.Content;
using Syteto.PocketAgency.Android.UI.Screens;
using Android.Content.PM;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Activities
{
    [Activity(Label = "@string/About", Theme = "@style/Theme.Syteto", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AboutActivity : BaseActivity
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.HolderView);

            StartAboutScreen();

            SupportActionBar.SetDisplayShowCustomEnabled(false);
            SupportActionBar.SetDisplayShowHomeEnabled(false);
            SupportActionBar.SetDisplayShowTitleEnabled(true);
            SupportActionBar.SetDisplayUseLogoEnabled(false);
        }

        /// <summary>
        /// Left empty, so a fragment that finishes does not close or change this activity; it
        /// closes only through Back or Finish.
        /// </summary>
        public override void FinishFragment(BaseFragment fragment, bool isCancel)
        {
            
        }

        protected override void Back()
        {
            this.Finish();
        }

        public override void Finish()
        {
            base.Finish();
            // Called right after base.Finish so that closing plays the back slide pair instead of
            // the default exit animation.
            this.OverridePendingTransition(Resource.Animation.slide_in_back, Resource.Animation.slide_out_back);
        }

        private void StartAboutScreen()
        {
            var intent = new Intent();
            intent.SetClassName(this, typeof(AboutScreen));
            _fragmentManager.PushBackStack(intent);
        }
    }
}
