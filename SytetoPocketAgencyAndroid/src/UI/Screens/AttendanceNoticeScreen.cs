/*
 * Shows a read-only notice screen, placed under AttendanceScreen, whose texts all come from the
 * fragment's Arguments: a protocol label, the protocol itself, an error message and a result
 * message. OnCreateView hides the keyboard, inflates the layout and hands the view to AfterViews,
 * which looks up the controls and copies the four string arguments into them.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(ParentFragment = typeof(AttendanceScreen))]
    public class AttendanceNoticeScreen : BaseFragment
    {
        private TextView _protocolTitleTextView;
        private TextView _protocolTextView;
        private TextView _errorMessage;
        private TextView _attendanceResult;
        private LinearLayout _protocolLayout;
        private ImageView _imageResult;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The keyboard is hidden before inflating so that a keyboard left open by the previous
            // screen does not cover the notice.
            HideKeyboard();
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated with a null root, so its root layout parameters are not
            // resolved against the container.
            var view = inflater.Inflate(Resource.Layout.AttendanceNotice, null);
            AfterViews(view);

            return view;
        }

        /// <summary>
        /// Finds the views and shows the protocol and messages its callers pass as extras.
        /// </summary>
        private void AfterViews(View view)
        {
            _protocolLayout = view.FindViewById<LinearLayout>(Resource.Id.AttendanceNoticeProtocolLayout);
            _protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.AttendanceNoticeProtocolTitleTextView);
            _protocolTextView = view.FindViewById<TextView>(Resource.Id.AttendanceNoticeProtocolTextView);
            _errorMessage = view.FindViewById<TextView>(Resource.Id.ErrorMessageTextView);
            _attendanceResult = view.FindViewById<TextView>(Resource.Id.AttendanceResultEditText);
            _imageResult = view.FindViewById<ImageView>(Resource.Id.imageResult);

            // These keys match the extras that DebtListScreen.CheckOverdueDebts puts on its
            // intent. The ActionBarTitle and ActionBarIcon extras from that intent are not read
            // here.
            _protocolTitleTextView.Text = Arguments.GetString("ProtocolLabel");
            _protocolTextView.Text = Arguments.GetString("Protocol");
            _errorMessage.Text = Arguments.GetString("ErrorMessage");
            _attendanceResult.Text = Arguments.GetString("ResultMessage");
        }
    }
}
