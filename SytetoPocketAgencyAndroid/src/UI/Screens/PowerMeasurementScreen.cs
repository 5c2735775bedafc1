/*
 * Collects a meter reading and a yes/no facility-shutdown answer for a contract cancellation,
 * validates both, and submits them through the contract manager. Confirm runs CancelContractAsync
 * inside MakeRequestAsync. Validate gathers the field errors into one AggregateException, and
 * HandleException maps it back to per-field messages by ArgumentException.ParamName. On success
 * the response, account and facility JSON are serialized into an intent that opens
 * FinishCancelingContractScreen. Editing the reading or changing the radio choice hides the
 * matching error again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Models;
using Newtonsoft.Json.Linq;

namespace Syteto.PocketAgency.Android.UI.Screens
{
	[Fragment(Label = "@string/CancelingContract", Icon = "@drawable/ActionBarCancelingContract", ProtocolLabel = "@string/CancelingContractProtocol")]
    public class PowerMeasurementScreen : RequestFragment
    {
        EditText _readingNumberEditText;
        TextView _readingNumberMessageTextView;
        TextView _facilityShutdownMessageTextView;
        RadioGroup _facilityRadioGroup;
        RadioButton _facilityShutdownYes;
        RadioButton _facilityShutdownNo;
        Button _confirmationButton;
        LinearLayout _coachMarkLayout;
        ImageView _facilityShutdownAttentionImageView;

		public override View OnInflateLayout (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            IsAnalyticRegister = true;
            return inflater.Inflate (Resource.Layout.PowerMeasurementScreen, null);
		}

		public override void OnInjectViews (View view)
		{
			base.OnInjectViews (view);

            _readingNumberEditText = view.FindViewById<EditText>(Resource.Id.ReadingNumberEditText);
            // Any edit hides the reading error message and clears every compound drawable on the
            // field.
            _readingNumberEditText.AfterTextChanged += ReadingNumberTextChanged;
            _readingNumberMessageTextView = view.FindViewById<TextView>(Resource.Id.ReadingNumberMessage);
            _facilityRadioGroup = view.FindViewById<RadioGroup>(Resource.Id.FacilityRadioGroup);
            _facilityShutdownYes = view.FindViewById<RadioButton>(Resource.Id.FacilityShutdownYes);
            _facilityShutdownNo = view.FindViewById<RadioButton>(Resource.Id.FacilityShutdownNo);
            _facilityShutdownMessageTextView = view.FindViewById<TextView>(Resource.Id.FacilityShutdownMessage);
            _facilityShutdownAttentionImageView = view.FindViewById<ImageView>(Resource.Id.FacilityShutdownAttentionImageView);
            _confirmationButton = view.FindViewById<Button>(Resource.Id.ConfirmationButton);
            _confirmationButton.Click += ConfirmationButtonClicked;
            _coachMarkLayout = view.FindViewById<LinearLayout>(Resource.Id.CoachMarkLayout);
            _coachMarkLayout.Click += CoachMarkButtonClick;

            _readingNumberEditText.AddTextChangedListener(new FieldTextWatcher(_readingNumberEditText, _readingNumberMessageTextView));
            
            // Any selection change clears the shutdown error. The message collapses with Gone,
            // while the icon becomes Invisible and keeps its space.
            _facilityRadioGroup.CheckedChange += delegate
            {
                _facilityShutdownMessageTextView.Visibility = ViewStates.Gone;
                _facilityShutdownAttentionImageView.Visibility = ViewStates.Invisible;
            };
		}

        private void ReadingNumberTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            _readingNumberMessageTextView.Visibility = ViewStates.Gone;
            _readingNumberEditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
        }

        private void CoachMarkButtonClick(object sender, EventArgs e)
        {
            StartPowerMeasurementCoachMarkScreen();
        }

        /// <summary>
        /// async void is the form an event handler needs in order to await the request.
        /// </summary>
        async void ConfirmationButtonClicked(object sender, EventArgs e)
        {
            await MakeRequestAsync(CancelContractAsync);
        }

        async Task CancelContractAsync()
		{
			try
			{
				// Validate throws before any argument is read or sent, so an incomplete form never
				// reaches RegisterContractCancellation.
				HideKeyboard ();
				Validate();
                var installJson = Arguments.GetString("FacilityJSON");
                var account = GetAccountFromArgument();
                var install = JsonConvert.DeserializeObject<Install>(installJson);
                var userIdCardNumber = Arguments.GetString("IdCardNumber");
                var userIdCardExpediter = Arguments.GetString("IdCardExpediter");
                // The reading goes as typed, and the shutdown flag is true only when Yes is
                // checked.
                var response = await ManagerFactory.ContractManager.RegisterContractCancellation(account, install,
                                                                          userIdCardNumber, userIdCardExpediter,
                                                                          _readingNumberEditText.Text, _facilityShutdownYes.Checked);
                StartResidualDebtDetailsScreen(response);
                // The page view is tracked only after a submission that returned a response.
                AnalyticsAdapter.Tracker.StartTrackPageView(this);
            }
			catch (AggregateException ex)
			{
				HandleException (ex);
			}
		}

		/// <summary>
		/// Returns true once either option is chosen. With neither checked, the shutdown question
		/// counts as unanswered.
		/// </summary>
		public bool FacillityShutdownRadioButtonIsClicked()
		{
			return _facilityShutdownYes.Checked || _facilityShutdownNo.Checked;
		}

        private void HandleException(AggregateException ex)
        {
            var errorIcon = Resources.GetDrawable(Resource.Drawable.OneLineError);

            // Inner exceptions that are not ArgumentException, or whose ParamName matches neither
            // case, show nothing.
            foreach (var innerException in ex.InnerExceptions)
            {
                var argumentException = innerException as ArgumentException;
                if (argumentException != null)
                {
                    switch (argumentException.ParamName)
                    {
                        case "ReadingNumberEmpty":
                            ShowErrorMessage(_readingNumberEditText, _readingNumberMessageTextView, Resource.String.UIValidation_FieldEmpty, errorIcon);
                            break;
                        case "FacilityShutdownInvalid":
                            _facilityShutdownMessageTextView.Visibility = ViewStates.Visible;
                            _facilityShutdownAttentionImageView.Visibility = ViewStates.Visible;
                            break;
                    }
                }
            }
        }

		/// <summary>
		/// Both checks always run, so one pass can report both errors. For example, an empty
		/// reading with no option chosen yields two ArgumentExceptions, and both fields show their
		/// errors. ParamName carries the key that HandleException switches on.
		/// </summary>
		public void Validate()
		{
			var exceptions = new List<Exception> ();
			if (_readingNumberEditText.Text == string.Empty)
				exceptions.Add(new ArgumentException("Argument is invalid.", "ReadingNumberEmpty"));

			if (!FacillityShutdownRadioButtonIsClicked ())
				exceptions.Add (new ArgumentException ("Argument is invalid.", "FacilityShutdownInvalid"));

			// Nothing is thrown when the list stays empty, so CancelContractAsync goes on to
			// submit.
			if (exceptions.Count != 0)
				throw new AggregateException (exceptions);
		}

		private void StartPowerMeasurementCoachMarkScreen()
		{
            var intent = new Intent();
            intent.SetClass(Activity, typeof(PowerMeasurementCoachMarkActivity));
            StartActivity(intent);
            // A slide-up/slide-down animation replaces the default transition for the coach-mark
            // activity.
            Activity.OverridePendingTransition(Resource.Animation.abc_slide_up_in, Resource.Animation.abc_slide_down_out);
		}

		void StartResidualDebtDetailsScreen(ContractCancellationAttendance response)
		{
			// The response goes out as JSON under ContractCancellingAttdendanceJson, the key
			// FinishCancelingContractScreen reads in OnResume. The account is re-serialized and
			// the facility JSON is forwarded unchanged.
			var responseJSON = JsonConvert.SerializeObject(response);
			var intent = new Intent ();
			string accountSerialized = JsonConvert.SerializeObject(GetAccountFromArgument());
			intent.PutExtra("AccountJSON", accountSerialized);
			intent.PutExtra("ContractCancellingAttdendanceJson", responseJSON);
			intent.PutExtra("FacilityJSON", Arguments.GetString("FacilityJSON"));
			intent.SetClassName (Activity, typeof(FinishCancelingContractScreen));
			StartFragment (intent);
		}
	}
}
