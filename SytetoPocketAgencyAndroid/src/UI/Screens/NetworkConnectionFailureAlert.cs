/*
 * Shows a network-failure dialog with Retry and Cancel buttons. The choice is reported to the
 * target fragment through OnActivityResult with the target request code, Ok or Canceled, and no
 * data. A NetworkMonitor runs from the dialog's creation until its destruction. Cancelling by the
 * back key or by an outside touch goes through CancelClicked, so the target then receives
 * Canceled.
 */
namespace Syteto.PocketAgency.Android.UI.Screens
{
    using Syteto.PocketAgency.Android.Utils;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.Graphics.Drawables;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;

    using Fragment = global::Android.Support.V4.App.Fragment;
    using DialogFragment = global::Android.Support.V4.App.DialogFragment;


    public class NetworkConnectionFailureAlert : DialogFragment
    {
        #region Field

        private const int SETTINGS_CODE = 3000;
        private Button _cancelButton;
        private Button _retryButton;
        private NetworkMonitor _monitor;

        #endregion

        #region Actions

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The monitor starts when the dialog is created and stops when it is destroyed.
            _monitor = new NetworkMonitor(Activity);
            _monitor.Start();
        }

        public override void OnDestroy()
        {
            // Stops the monitor started in OnCreate before the base teardown.
            _monitor.Abort();
            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Allows back and outside-touch cancellation, which OnCancel turns into a Canceled
            // result.
            Dialog.SetCanceledOnTouchOutside(true);
            Dialog.SetCancelable(true);
            // A default ColorDrawable is transparent, so only the inflated layout shows.
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable());

            var view = inflater.Inflate(Resource.Layout.NetworkConnectionFailureAlert, null);

            AfterViews(view);

            // Must come before the dialog gets its content, which DialogFragment sets from the
            // returned view after OnCreateView.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            return view;
        }

        #endregion

        #region Methods        

        private void AfterViews(View view)
        {
            _cancelButton = view.FindViewById<Button>(Resource.Id.CancelButton);
            _cancelButton.Click += CancelClicked;

            _retryButton = view.FindViewById<Button>(Resource.Id.RetryButton);
            _retryButton.Click += RetryClicked;
        }

        private void RetryClicked(object sender, System.EventArgs e)
        {
            Dialog.Dismiss();
            // The caller must have set a target fragment, since the result is delivered straight
            // to it.
            TargetFragment.OnActivityResult(TargetRequestCode, (int)Result.Ok, null);
        }

        private void CancelClicked(object sender, System.EventArgs e)
        {
            Dialog.Dismiss();
            TargetFragment.OnActivityResult(TargetRequestCode, (int)Result.Canceled, null);
        }

        #endregion

        public override void OnCancel(IDialogInterface dialog)
        {
            // Reports Canceled to the target and dismisses before the base cancel handling runs.
            this.CancelClicked(null,null);
            base.OnCancel(dialog);
        }

        public override void OnDestroyView()
        {
            if (Dialog != null)
            {
                // Detaches the dismiss listener so the dialog no longer calls back into this
                // fragment once its view is torn down.
                Dialog.SetOnDismissListener(null);
            }
            base.OnDestroyView();
        }

        public override void OnStart()
        {
            base.OnStart();
            Syteto.PocketAgency.Android.AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            Syteto.PocketAgency.Android.AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
