/*
 * A fragment whose layout holds one image button; a tap on that button builds an intent for
 * AccountScreen and passes it to StartFragment rather than StartActivity, because AccountScreen is
 * itself a fragment. Page-view tracking starts in OnStart and stops in OnStop, so it covers the
 * time the screen is visible.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using System;
using System.Diagnostics;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/AccountProfile", Icon = "@drawable/ActionBarProfile")]
    public class AccountRequestCoachMarkScreen : BaseFragment
    {
        private ImageButton _registerButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // With a null root the layout's own root layout parameters are not applied against the
            // container.
            var view = inflater.Inflate(Resource.Layout.fragment_coach_mark, null);
            OnInjectViews(view);
            return view;
        }
		
        public override void OnResume()
        {
            base.OnResume();
        }

        public void OnInjectViews(View view)
        {
            this._registerButton = view.FindViewById<ImageButton>(Resource.Id.register_button);
            this._registerButton.Click += this.RegisterButtonClick;
        }

        void RegisterButtonClick(object sender, EventArgs e)
        {
            StartAccountScreen();
        }

        private void StartAccountScreen()
        {
            var intent = new Intent();
            // The intent only names its target type; StartFragment is what turns it into a screen
            // change.
            intent.SetClassName(this.Activity, typeof(AccountScreen));
            StartFragment(intent);
        }

        public override void OnStart()
        {
            base.OnStart();
            Android.AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            Android.AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
