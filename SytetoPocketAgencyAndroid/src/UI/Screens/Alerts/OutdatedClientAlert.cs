/*
 * Shows a dismissible dialog saying the app is out of date, offering to open the app's store
 * listing or to back out. Every way out reports Result.Canceled with no data to the target
 * fragment under TargetRequestCode, so the dialog must be shown with a target fragment set. The
 * package name is stored in a static field while the view is created and read later when the store
 * is opened. Analytics page tracking runs between OnStart and OnStop.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Net;
using Android.Content;
using Syteto.PocketAgency.Android.Extensions;
using System;
using Syteto.PocketAgency.Android.UI.Extensions;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using Result = Android.App.Result;

namespace Syteto.PocketAgency.Android.UI.Screens.Alerts
{
    public class OutdatedClientAlert : DialogFragment
    {
        private const int SETTINGS_CODE = 3000;
        /// <summary>
        /// Static, so it is shared by every instance; it is filled in OnCreateView and read only by
        /// StartGooglePlay.
        /// </summary>
        private static string _appPackageName;

        private Button _cancelButton;
        private Button _yesButton;
        private TextView _message;

        public OutdatedClientAlert()
        {
            
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Captured here so the store links are built from the hosting app's package.
            _appPackageName = Activity.PackageName;

            base.OnCreateView(inflater, container, savedInstanceState);

            // Back press or a tap outside cancels the dialog, which goes through OnCancel and so
            // through the same cancel report as the buttons.
            Dialog.SetCanceledOnTouchOutside(true);
            Dialog.SetCancelable(true);

            // A ColorDrawable built with no color is fully transparent, replacing the dialog's
            // default frame background.
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable());
            var v = inflater.Inflate(Resource.Layout.fragment_outdated_client, null);

            AfterViews(v);

            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            return v;
        }

        private void AfterViews(View view)
        {
            _message = view.FindViewById<TextView>(Resource.Id.message);
            _message.SetSpan(Resource.Drawable.primaryOrangeColor, OnMessageClick);

            _cancelButton = view.FindViewById<Button>(Resource.Id.cancelButton);
            _cancelButton.Click += CancelClicked;

            _yesButton = view.FindViewById<Button>(Resource.Id.yesButton);
            _yesButton.Click += YesClicked;
        }

        /// <summary>
        /// Reports the cancel result and closes the dialog first, then opens the contact screen
        /// from the target fragment's activity.
        /// </summary>
        void OnMessageClick(object sender, EventArgs e)
        {
            CancelClicked(sender, e);
            TargetFragment.Activity.StartAccountSytetoContactScreen(sender, e);
        }

        void YesClicked(object sender, EventArgs e)
        {
            Dialog.Dismiss();
            // Opens the store listing through a market URI, or the web store address when no app
            // on the device handles market links.
            StartGooglePlay();
            // Opening the store still reports Canceled, so the target handles this the same way as
            // a plain cancel.
            TargetFragment.OnActivityResult(TargetRequestCode, (int)Result.Canceled, null);
        }

        private void StartGooglePlay()
        {
            var uri = global::Android.Net.Uri.Parse("market://details?id=" + _appPackageName);
            var goToMarket = new Intent(Intent.ActionView, uri);
            try
            {
                StartActivity(goToMarket);
            }
            catch (ActivityNotFoundException)
            {
                // Only reached when no app on the device handles the market scheme.
                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + _appPackageName)));
            }
        }

        void CancelClicked(object sender, EventArgs e)
        {
            Dialog.Dismiss();
            TargetFragment.OnActivityResult(TargetRequestCode, (int)Result.Canceled, null);
        }

        /// <summary>
        /// Dismiss does not raise OnCancel, so this runs only for back presses and outside taps,
        /// not for the buttons.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            CancelClicked(null, null);
            base.OnCancel(dialog);
        }

        /// <summary>
        /// Clears the dismiss listener so the dialog stops calling back into this fragment once its
        /// view is gone.
        /// </summary>
        public override void OnDestroyView()
        {
            if (Dialog != null)
                Dialog.SetOnDismissListener(null);
            base.OnDestroyView();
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
