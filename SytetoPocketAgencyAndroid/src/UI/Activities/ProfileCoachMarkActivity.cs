/*
 * Shows AccountRequestCoachMarkScreen once, pushed onto the fragment back stack in OnCreate.
 * Unlike the other holder activities, a finishing fragment closes the whole activity, as Back
 * does, always with the reverse slide animation.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Screens;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	[Activity(Label = "@string/AccountProfile", Icon = "@drawable/ActionBarProfile", Theme = "@style/Theme.Syteto", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProfileCoachMarkActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);            
            SetContentView(Resource.Layout.HolderView);

            StartCoachMarkScreen();
        }

        /// <summary>
        /// Any fragment that finishes, cancelled or not, ends the activity, since this activity
        /// holds only the coach mark screen.
        /// </summary>
        public override void FinishFragment(BaseFragment fragment, bool isCancel)
        {
            Finish();
        }

        protected override void Back()
        {
            Finish();
        }

        public override void Finish()
        {
            base.Finish();
            // Set after base.Finish so the exit plays the back slide pair.
            this.OverridePendingTransition(Resource.Animation.slide_in_back, Resource.Animation.slide_out_back);
        }

        private void StartCoachMarkScreen()
        {
            var intent = new Intent();
            intent.SetClassName(this, typeof(AccountRequestCoachMarkScreen));
            _fragmentManager.PushBackStack(intent);
        }
    }
}
