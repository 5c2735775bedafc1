/*
 * Confirmation dialog for cancelling an attendance request. It reads the facility and account JSON
 * strings from its arguments in OnCreate and shows a notice built from an HTML string resource.
 * Proceed returns Result.Ok to the target fragment with both strings as extras. The cancel button,
 * a back press and an outside tap all return Result.Canceled with no data. OnStart makes the
 * window fill the screen over a transparent background and a heavy dim.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Result = Android.App.Result;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    public class CancelAttendanceRequestAlert : DialogFragment
    {
        public CancelAttendanceRequestAlert()
        {

        }

        private int _sucessMessage;
        private string _facilityJSON;
        private string _accountJSON;
        private Button _proceedButton;
        private Button _cancelButton;
        private TextView _noticeTextView;

        const int ProceedResultCode = 2005;
        const int CancelResultCode = 2004;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Both strings are only carried through to the result intent and are never parsed
            // here; a missing key leaves the field null.
            _facilityJSON = Arguments.GetString("FacilityJSON");
            _accountJSON = Arguments.GetString("AccountJSON");
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var v = inflater.Inflate(Resource.Layout.fragment_cancel_attendance_request, null);

            AfterViews(v);

            // Outside taps and the back key both cancel, and cancelling reports through OnCancel.
            Dialog.SetCanceledOnTouchOutside(true);
            Dialog.SetCancelable(true);

            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            return v;
        }

        private void AfterViews(View view)
        {
            _noticeTextView = view.FindViewById<TextView>(Resource.Id.infoTextView);
            // FromHtml turns the resource's markup into styled spans, and the Spannable buffer
            // keeps them editable as spans.
            _noticeTextView.SetText(Html.FromHtml(GetString(Resource.String.CancelAttendanceRequestMessage)), TextView.BufferType.Spannable);

            _proceedButton = view.FindViewById<Button>(Resource.Id.proceedButton);
            _proceedButton.Click += ProceedClicked;

            _cancelButton = view.FindViewById<Button>(Resource.Id.cancelButton);
            _cancelButton.Click += CancelClicked;
        }

        void ProceedClicked(object sender, EventArgs e)
        {
            // Hands the same account and facility strings back, so the target can go on with the
            // request it started.
            Intent intent = new Intent();
            intent.PutExtra("AccountJSON", _accountJSON);
            intent.PutExtra("FacilityJSON", _facilityJSON);

            // Dismiss does not raise OnCancel, so the target receives only this Ok result.
            Dialog.Dismiss();
            TargetFragment.OnActivityResult(TargetRequestCode, (int)Result.Ok, intent);
        }

        void CancelClicked(object sender, EventArgs e)
        {
            Dialog.Dismiss();
            TargetFragment.OnActivityResult(TargetRequestCode, (int)Result.Canceled, null);
        }

        /// <summary>
        /// Reuses the cancel button path, so a back press or outside tap reports the same way.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            CancelClicked(null, null);
            base.OnCancel(dialog);
        }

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
            // Done after base.OnStart has shown the dialog, once its window exists. The window
            // fills the screen with no background of its own.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            var attributes = Dialog.Window.Attributes;
            // A dim of 0.91 on a scale from 0 to 1 darkens nearly all of the screen behind the
            // dialog.
            attributes.DimAmount = 0.91F;
            Dialog.Window.Attributes = attributes;
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
