/*
 * Confirms a change to a facility's bill-by-email setting with a code the user types. OnCreate
 * reads the account and facility from JSON arguments, and each OnResume picks the success and
 * extra texts from the facility's current BillByEmailStatus. Submit sends ChangeBillByEmail with
 * the opposite status and the code, then opens the finished-attendance screen with those texts;
 * resend asks the contract manager for a new code sent to the account's email. Code errors arrive
 * as an AggregateException whose inner ArgumentException names the problem in ParamName, which
 * HandleException maps to messages on the code field.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/BillByEmail", Icon = "@drawable/ActionBarBillByEmail",  ProtocolLabel = "@string/BillByEmailProtocol")]
    [Request(FinishOnCancel = true)]    
    public class BillByEmailCodeConfirmationScreen : RequestFragment
    {
        #region Controls

        TextView _billByEmailSentEmailNotice;
        EditText _codeConfirmationEditText;
        TextView _codeConfirmationMessage;
        Button _resendButton;
        Button _submitButton;

        #endregion

        #region Internal Data
        IContractManager _contractManager;

        private BillByEmailAttendance _attendance;
        private Account _account;
        private Install _facility;

        /// <summary>
        /// Resource id of the success text, 0 until SetLayout runs in OnResume; the submit flow
        /// passes it to the finished screen.
        /// </summary>
        private int _sucessMessage = 0;

        /// <summary>
        /// Kept as the raw argument string so it can be handed on unchanged to the finished screen.
        /// </summary>
        private string _facilityJSON;

        private string _extraInfoMessage;
        private string _confirmationCode;
        private string _accountJSON;

        private string _attendanceJSON;

        private global::Android.Graphics.Drawables.Drawable _icon;

        #endregion

        #region Lifetime Methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _contractManager = ManagerFactory.ContractManager;

            _facilityJSON = this.Arguments.GetString("FacilityJSON");
            // SetLayout and both request paths read _facility and _account, so both argument
            // strings must be present.
            _facility = _facility ?? JsonConvert.DeserializeObject<Install>(_facilityJSON);
            _accountJSON = this.Arguments.GetString("AccountJSON");
            _account = _account ?? JsonConvert.DeserializeObject<Account>(_accountJSON);
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_billbyemail_codeconfirmation, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _billByEmailSentEmailNotice = view.FindViewById<TextView>(Resource.Id.Fragment_BillByEmailCodeConfirmation_BillEmailSentText);
            _codeConfirmationMessage = view.FindViewById<TextView>(Resource.Id.Fragment_BillByEmailCodeConfirmation_CodeHintMessage);
            _codeConfirmationEditText = view.FindViewById<EditText>(Resource.Id.Fragment_BillByEmailCodeConfirmation_CodeEditText);
            _resendButton = view.FindViewById<Button>(Resource.Id.Fragment_BillByEmailCodeConfirmation_ResendButton);
            _submitButton = view.FindViewById<Button>(Resource.Id.Fragment_BillByEmailCodeConfirmation_SubmitButton);
            _icon = this.Resources.GetDrawable(Resource.Drawable.ExceptionBluelightningbolt);

            // Handlers are attached here, once per inflated view, and never detached.
            _resendButton.Click += ResendButtonClick;
            _submitButton.Click += SubmitButtonClick;
        }

        private async void SubmitButtonClick(object sender, System.EventArgs e)
        {
            await this.MakeRequestAsync(ChangeBillByEMailSetting);
        }

        private async void ResendButtonClick(object sender, System.EventArgs e)
        {
            // Resend uses the same request wrapper as submit and sends to the email stored on the
            // account, not to anything typed on screen.
            await this.MakeRequestAsync(() => this._contractManager.SendValidationCode( this._account, this._facility, this._account.Email, true ));
        }

        private async Task ChangeBillByEMailSetting()
        {
            // The code is read at submit time, so the latest text in the field is sent.
            _confirmationCode = _codeConfirmationEditText.Text;
            try
            {
                // Asks for the opposite of the current status: BillByEmailStatus true requests
                // cancelling, false requests joining, each with the typed code.
                _attendance = await _contractManager.ChangeBillByEmail( _account, _facility, _account.Email, !_facility.BillByEmailStatus, _confirmationCode  );

                (Activity as BaseActivity).StartFinishedAttendanceScreen(
                    _attendance.Protocol,
                    Label,
                    Icon,
                    Resource.String.BillByEmailMessages_OperationCompletedLabel,
                    _sucessMessage,
                    null,
                    Resource.String.BillByEmailMessages_BillByEmailDetailedLabel,
                    null,
                    _facilityJSON,
                    true,
                    _extraInfoMessage );
            }
            catch (System.AggregateException ex)
            {
                // Only AggregateException is handled here; any other exception type leaves this
                // method to the request wrapper.
                HandleException(ex);
            }
        }

        /// <summary>
        /// Clears an EditText's error on its first text change and then unhooks itself, so each
        /// subscription fires once.
        /// </summary>
        void RemoveError(object sender, TextChangedEventArgs e)
        {
            EditText textView = (EditText)sender;
            textView.Error = null;
            textView.TextChanged -= RemoveError;
        }

        #endregion
        #region Internal Methods
        public override void OnResume()
        {
            base.OnResume();
            // Texts are recomputed on every resume from _facility as held, which OnCreate loaded
            // from the arguments.
            SetLayout();
        }

        public override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this, null);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        private void SetLayout()
        {
            // Status true means the submit will cancel, so cancel texts are chosen; false chooses
            // acceptance texts, with the account email put into the extra message.
            if (_facility.BillByEmailStatus)
            {
                _sucessMessage = Resource.String.BillByEmailSituation_CancelMessageLabel;
                _extraInfoMessage = GetString(Resource.String.BillByEmailFinished_AdditionalMessageOnCancellationLabel);
            }
            else
            {
                _sucessMessage = Resource.String.BillByEmailSituation_AceptMessageLabel;
                _extraInfoMessage = string.Format(GetString(Resource.String.BillByEmailFinished_AdditionalMessageOnAcceptLabel), _account.Email);
            }
            // The formatted string goes through Html.FromHtml, so the resource may carry markup
            // around the inserted email.
            _billByEmailSentEmailNotice.SetText(Html.FromHtml(string.Format(GetString(Resource.String.BillByEmailCodeConfirmationMessage_SubTitleLabel), _account.Email)), TextView.BufferType.Spannable);
        }

        private void HandleException(System.AggregateException ex)
        {
            // Every inner exception is checked; an ArgumentException with one of the two known
            // ParamName values shows its message and icon on the code field, and anything else is
            // ignored.
            foreach (var e in ex.InnerExceptions)
            {
                var argumentException = e as ArgumentException;

                if (argumentException != null)
                {

                    if (argumentException.ParamName == "ConfirmationCodeInvalid")
                        ShowErrorMessage(_codeConfirmationEditText, _codeConfirmationMessage, Resource.String.BillByEmailCodeConfirmation_CodeErrorMessageLabelInvalidCode, _icon);

                    if (argumentException.ParamName == "ConfirmationCodeEmpty")
                        ShowErrorMessage(_codeConfirmationEditText, _codeConfirmationMessage, Resource.String.BillByEmailCodeConfirmation_CodeEmptyErrorMessageLabel, _icon);
                }


            }
        }
        #endregion
    }
}
