/*
 * Shows the outcome of a finished attendance: protocol, messages, result text and image, extra
 * HTML text and, when a facility is given, its address, all read from the fragment's Arguments. An
 * optional extra button is configured through the static SetGenericButtonAction before the view is
 * created, bound in AfterViews and cleared in OnDestroy. Subclasses get AfterMethodViews as a hook
 * that runs after every view is bound and filled.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Text;
using Android.Text.Style;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Contract.Models;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Content;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(ParentFragment = typeof(AttendanceScreen))]
    public class FinishedAttendanceScreen : BaseFragment
    {
        #region Attributes
        /// <summary>
        /// Static, so every instance shares it: whatever SetGenericButtonAction stored last is used
        /// by the next view created, and any instance's OnDestroy clears it.
        /// </summary>
        private static GenericButtonPropertis _genericButtonProperts;

        private TextView _protocolTitleTextView { get; set; }
        private TextView _protocolTextView { get; set; }
        private TextView _message { get; set; }
        private TextView _attendanceResult { get; set; }
        private LinearLayout _protocolLayout { get; set; }
        private LinearLayout _addressContent { get; set; }
        private ImageView _imageResult { get; set; }
        private TextView _extraInformation { get; set; }
        private TextView _addressTextView { get; set; }
        private TextView _postalCodeTextView { get; set; }
        private TextView _attendanceFacilityNoticeTextView { get; set; }
        private TextView _attendanceNoticeValue { get; set; }
        /// <summary>
        /// Protected so that subclasses can change the button in AfterMethodViews.
        /// </summary>
        protected Button _genericButton { get; set; }
        #endregion

        /// <summary>
        /// Empty hook for subclasses, called at the end of AfterViews once all views exist and the
        /// arguments are applied.
        /// </summary>
        protected virtual void AfterMethodViews()
        {

        }


        private class GenericButtonPropertis
        {
            public Action buttonAction { get; set; }
            public string buttonText { get; set; }
        }

        /// <summary>
        /// A second call reuses the same settings object and overwrites both the action and the
        /// text; the call must come before OnCreateView for the button to appear.
        /// </summary>
        public static void SetGenericButtonAction(Action buttonAction, string buttonText)
        {
            if(_genericButtonProperts == null)
            {
                _genericButtonProperts = new GenericButtonPropertis();
            }
            _genericButtonProperts.buttonAction = buttonAction;
            _genericButtonProperts.buttonText = buttonText;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The keyboard is hidden before the result layout is built, so it doesn't cover the
            // result.
            HideKeyboard();

            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.fragment_finished_attendance, null);
            this.AfterViews(view);

            return view;
        }

        private void AfterViews(View view)
        {
            _genericButton = view.FindViewById<Button>(Resource.Id.button_back);

            // Without configured settings the button is hidden. With settings, the action is taken
            // when the button is bound, so clearing the settings later does not lose it.
            if(_genericButtonProperts != null)
            {
                _genericButton.Visibility = ViewStates.Visible;
                _genericButton.Text = _genericButtonProperts.buttonText;
                var buttonAction = _genericButtonProperts.buttonAction;
                _genericButton.Click += (sender, e) =>
                {
                    buttonAction.Invoke();
                };
            }
            else
            {
                _genericButton.Visibility = ViewStates.Gone;
            }

            this._protocolLayout = view.FindViewById<LinearLayout>(Resource.Id.protocol_layout);
            this._protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.protocol_title_text);
            this._protocolTextView = view.FindViewById<TextView>(Resource.Id.protocol_text);
            this._message = view.FindViewById<TextView>(Resource.Id.message_text_field);
            this._attendanceFacilityNoticeTextView = view.FindViewById<TextView>(Resource.Id.attendance_facility_notice);
            this._attendanceResult = view.FindViewById<TextView>(Resource.Id.attendance_result);
            this._imageResult = view.FindViewById<ImageView>(Resource.Id.attendance_image_result);
            this._extraInformation = view.FindViewById<TextView>(Resource.Id.extra_information_text);
            this._addressContent = view.FindViewById<LinearLayout>(Resource.Id.address_content);
            this._addressTextView = view.FindViewById<TextView>(Resource.Id.address_text_view);
            this._postalCodeTextView = view.FindViewById<TextView>(Resource.Id.postal_code_text_view);
            this._attendanceNoticeValue = view.FindViewById<TextView>(Resource.Id.attendance_notice_value);

            // Arguments must be set; a missing string key gives null, which leaves that text view
            // empty.
            _protocolTextView.Text = Arguments.GetString("Protocol");
            _message.Text = Arguments.GetString("Message");
            _attendanceNoticeValue.Text = Arguments.GetString("MessageValue");
            _attendanceResult.Text = Arguments.GetString("ResultMessage");
            // ExtraInfo is parsed as HTML, with null turned into an empty string first; the
            // Spannable buffer keeps the resulting styled spans.
            _extraInformation.SetText(Html.FromHtml(Arguments.GetString("ExtraInfo") ?? string.Empty), TextView.BufferType.Spannable);
            // GetBoolean gives false for a missing key, so the result image stays hidden unless
            // the flag is passed as true.
            _imageResult.Visibility = Arguments.GetBoolean("AttendanceImageVisible") ? ViewStates.Visible : ViewStates.Gone;
            var facilityJson = Arguments.GetString("FacilityJSON");
            // Both branches set the protocol title; only a FacilityJSON argument also fills and
            // shows the address block, which otherwise keeps its visibility from the layout.
            if (facilityJson != null)
                SetLayout(Newtonsoft.Json.JsonConvert.DeserializeObject<Install>(facilityJson));
            else
                _protocolTitleTextView.Text = Arguments.GetString("ProtocolLabel");

            this.AfterMethodViews();
        }

        /// <summary>
        /// The deserialized Install must carry an Address, which supplies both the address line and
        /// the postal code.
        /// </summary>
        private void SetLayout(Install facility)
        {
            _protocolTitleTextView.Text = Arguments.GetString("ProtocolLabel");
            _addressTextView.Text = facility.Address.ToString();
            _postalCodeTextView.Text = facility.Address.Zipcode;
            _addressContent.Visibility = ViewStates.Visible;
            _attendanceFacilityNoticeTextView.Text = Arguments.GetString("AttendanceFacilityNotice");
        }

        public override void OnStart()
        {
            base.OnStart();
            // Here the page view is tracked with the fragment's Label passed explicitly.
            Android.AnalyticsAdapter.Tracker.StartTrackPageView(this, this.Label);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Clearing the shared settings means the next instance hides the button unless
            // SetGenericButtonAction is called again before its view is created.
            _genericButtonProperts = null;
        }
    }

}
