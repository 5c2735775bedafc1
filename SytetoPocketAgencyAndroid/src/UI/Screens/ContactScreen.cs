/*
 * Shows contact links: three layouts open web addresses held in string resources through the
 * system view intent, and the fourth hands off to the host activity's contact-us screen. Click
 * handlers are attached each time the view is inflated, and page-view tracking runs from OnStart
 * to OnStop.
 */
using System;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Content;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Contact", Icon = "")]
    public class ContactScreen : BaseFragment
    {
        #region Attributes

        private LinearLayout _logoLayout { get; set; }
        private LinearLayout _facebookLayout { get; set; }
        private LinearLayout _twitterLayout { get; set; }
        private LinearLayout _contactSyteto { get; set; }
        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.fragment_contact, null);
            this.AfterViews(view);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Binds the four layouts and attaches their handlers; it runs on each freshly inflated
        /// view, so no view gets a handler twice.
        /// </summary>
        private void AfterViews(View view)
        {
            this._logoLayout = view.FindViewById<LinearLayout>(Resource.Id.logo_layout);
            this._facebookLayout = view.FindViewById<LinearLayout>(Resource.Id.facebook_layout);
            this._twitterLayout = view.FindViewById<LinearLayout>(Resource.Id.twitter_layout);
            this._contactSyteto = view.FindViewById<LinearLayout>(Resource.Id.contact_syteto);
            this._logoLayout.Click += this.LogoClick;
            this._facebookLayout.Click += this.FacebookClick;
            this._twitterLayout.Click += this.TwitterClick;
            this._contactSyteto.Click += this.ContactSytetoClick;
        }

        void TwitterClick(object sender, EventArgs e)
        {
            // The view intent lets the system choose an app for the link; when no app can handle
            // it, StartActivity throws ActivityNotFoundException.
            var url = global::Android.Net.Uri.Parse(GetString(Resource.String.TwitterLink));
            var intent = new Intent(Intent.ActionView, url);
            StartActivity(intent);
        }

        void FacebookClick(object sender, EventArgs e)
        {
            // Same pattern as the Twitter handler, with only the string resource holding the
            // address changed.
            var url = global::Android.Net.Uri.Parse(GetString(Resource.String.FacebookLink));
            var intent = new Intent(Intent.ActionView, url);
            StartActivity(intent);
        }

        void LogoClick(object sender, EventArgs e)
        {
            var url = global::Android.Net.Uri.Parse(GetString(Resource.String.SytetoLink));
            var intent = new Intent(Intent.ActionView, url);
            StartActivity(intent);
        }

        /// <summary>
        /// Requires the host to be a BaseActivity: the as cast yields null for any other activity,
        /// and the call then throws.
        /// </summary>
        void ContactSytetoClick(object sender, EventArgs e)
        {
            (this.Activity as BaseActivity).StartContactUsScreen();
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
