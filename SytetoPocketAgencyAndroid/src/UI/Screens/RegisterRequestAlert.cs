/*
 * A yes/no dialog that reports the choice to its target fragment through OnActivityResult, using
 * the target request code with Result.Ok for yes and Result.Canceled for no. Cancelling with back
 * or an outside touch also reports Canceled, and page-view tracking runs between OnStart and
 * OnStop.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android.Support.V4.App;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    public class RegisterRequestAlert : global::Android.Support.V4.App.DialogFragment
    {
        private Button _noButton;
        private Button _yesButton;

        /// <summary>
        /// The parameterless constructor lets Android recreate the fragment.
        /// </summary>
        public RegisterRequestAlert()
        {
            
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Dialog.SetCanceledOnTouchOutside(true);
            Dialog.SetCancelable(true);
            // An empty ColorDrawable replaces the window's default background.
            Dialog.Window.SetBackgroundDrawable(new global::Android.Graphics.Drawables.ColorDrawable());

            var view = inflater.Inflate(Resource.Layout.RegisterRequestAlert, null);

            AfterViews(view);

            // The no-title feature is requested before the view is returned, since window features
            // must be requested before the dialog's content is set.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            return view;
        }

        private void AfterViews(View view)
        {
            this._noButton = view.FindViewById<Button>(Resource.Id.DialogAlertButtonNo);
            this._noButton.Click += NoClicked;

            this._yesButton = view.FindViewById<Button>(Resource.Id.DialogAlertButtonYes);
            this._yesButton.Click += this.YesClicked;
        }

        void YesClicked(object sender, EventArgs e)
        {
            Dialog.Dismiss();
            // TargetFragment must be set by whoever shows the dialog, or this call fails.
            this.TargetFragment.OnActivityResult(this.TargetRequestCode, (int)Result.Ok, null);
        }

        void NoClicked(object sender, EventArgs e)
        {
            Dialog.Dismiss();
            this.TargetFragment.OnActivityResult(this.TargetRequestCode, (int)Result.Canceled, null);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Routes cancel through NoClicked so the target receives Canceled, then lets the base
            // class finish.
            this.NoClicked(null, null);
            base.OnCancel(dialog);
        }

        public override void OnDestroyView()
        {
            if (Dialog != null)
            {
                Dialog.SetOnDismissListener(null);
            }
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
