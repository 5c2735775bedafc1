/*
 * Shows a page with an image that, when tapped, opens the store listing for the package named in
 * appInvestor. AfterViews wires the image's Click event to StartGooglePlay, which tries the market
 * URI first. If no activity can handle it, StartGooglePlay falls back to the web address.
 * Page-view tracking runs from OnStart to OnStop.
 */
using System;
using Android.OS;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Widget;
using Android.Net;
using Android.Content;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Investor", Icon = "@drawable/actionbarinvestor")]
    public class InvestorScreen : BaseFragment
    {
        private ImageView _googlePlayImageButton;
        /// <summary>
        /// This package id builds both the market URI and the web fallback address, so changing it
        /// changes both targets.
        /// </summary>
        public const string appInvestor = "com.example.investorapp";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.ScreenInvestor, null);
            AfterViews(view);
            return view;
        }



        public override void OnResume()
        {
            base.OnResume();
        }

        private void AfterViews(View view)
        {
            _googlePlayImageButton = view.FindViewById<ImageView>(Resource.Id.GooglePlayLink);
            // The handler is attached once per created view, and a recreated view gets a new
            // ImageView with its own handler.
            _googlePlayImageButton.Click += StartGooglePlay;
        }

        private void StartGooglePlay(object sender, EventArgs e)
        {
            // The market scheme is handled by a store app; if none is installed, the web store
            // address opens instead.
            global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(string.Format("market://details?id={0}", appInvestor));
            try
            {
                StartActivity(new Intent(Intent.ActionView, uri));
            }
            catch (ActivityNotFoundException)
            {
                // This second StartActivity runs inside the catch block, so an
                // ActivityNotFoundException raised here is not caught by this method.
                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + appInvestor)));
            }

        }

        public override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }
        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
