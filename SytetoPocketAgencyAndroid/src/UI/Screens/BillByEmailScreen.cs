/*
 * Shows whether the facility is registered for bills by email and lets the user request a
 * validation code for that address. OnCreate reads the facility JSON and account from the fragment
 * arguments. Each OnResume runs GetEmail through MakeRequestAsync: it loads the bill-by-email info
 * once, copies its email into the account, syncs the facility status and its JSON, then SetLayout
 * picks the texts for the current status. Submit sends a validation code to the account email and,
 * only if that call completes, opens the confirmation screen with the facility and account as
 * JSON.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;

using System.Threading.Tasks;

using Android.Content;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Newtonsoft.Json;
using Syteto.PocketAgency.Contract.Managers;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Exceptions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/BillByEmail", Icon = "@drawable/ActionBarBillByEmail", ProtocolLabel = "@string/BillByEmailProtocol")]
    [Request(FinishOnCancel=true)]
    public class BillByEmailScreen : RequestFragment
    {
        private IContactManager _contactManager;
        private IContractManager _contractManager;
        private TextView _billByEmailNotice;
        private TextView _billByEmailTip;
        private TextView _emailEditText;
        private Button _submitButton;

        /// <summary>
        /// Bill-by-email info cached for the fragment's lifetime, so GetEmail queries the contract
        /// manager only the first time it runs.
        /// </summary>
        private BillByEmailAttendance _attendance;
        private Account _account;
        private Install _facility;
        /// <summary>
        /// Serialized facility forwarded to the confirmation screen; GetEmail rewrites it whenever
        /// the server status differs from the argument's.
        /// </summary>
        private string _facilityJson;
        private string _extraInfoMessage;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
            _contractManager = ManagerFactory.ContractManager;
            _contactManager = ManagerFactory.ContactManager;

            // The "FacilityJSON" argument is kept as text as well as deserialized, so it can be
            // forwarded unchanged if the status never differs.
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = _facility ?? JsonConvert.DeserializeObject<Torbevan.C2M2.Data.Model.Install>(_facilityJson);
            _account = GetAccountFromArgument();
        }

		public override View OnInflateLayout (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate (Resource.Layout.BillByEmailFragment, null);
		}

		public override void OnInjectViews (View view)
		{
			base.OnInjectViews (view);

			_billByEmailNotice = view.FindViewById<TextView> (Resource.Id.BillByEmailNotice);
			_billByEmailTip = view.FindViewById<TextView> (Resource.Id.BillByEmailTip);
			_emailEditText = view.FindViewById<TextView> (Resource.Id.EmailEditText);
			_submitButton = view.FindViewById<Button> (Resource.Id.SubmitButton);

            _submitButton.Click += SubmitButtonClick;

            // AdjustResize makes the window shrink above the soft keyboard instead of covering the
            // email field and submit button.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
		}

        async void SubmitButtonClick (object sender, EventArgs e)
		{
            await MakeRequestAsync(async () => 
            {
                // Uses _account.Email, which GetEmail filled from the server info; the navigation
                // below is skipped if this call throws.
                await _contractManager.SendValidationCode(_account, _facility, _account.Email, false);

                StartConfirmationCodeScreen();
            });
		}

		public override async void OnResume()
		{
			base.OnResume ();
            // Runs on every resume, but thanks to the cache only the first run hits the server;
            // later runs just refresh the layout.
            await MakeRequestAsync(GetEmail);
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

        private async Task GetEmail()
        {
            _attendance = _attendance ?? await _contractManager.GetBillByEmailInfo(_account, _facility);
            // The account email must be set before SetLayout, which formats the unregistered
            // message with it, and before submit, which sends the code to it.
            _account.Email = _attendance.Email;

            // Keeps the forwarded JSON consistent with the server, e.g. argument status false and
            // server true gives a facility JSON with true.
            if (_facility.BillByEmailStatus != _attendance.BillByEmailStatus)
            {
                _facility.BillByEmailStatus = _attendance.BillByEmailStatus;
                _facilityJson = JsonConvert.SerializeObject(_facility);
            }

            SetLayout();
        }

		private void SetLayout()
		{
            _emailEditText.Text = _attendance.Email;

			// Registered facilities get the registered notice, a hidden tip and a "no thanks"
			// button; others get the signup notice, the tip and a register button.
			if (_attendance.BillByEmailStatus)
			{
                _billByEmailNotice.Text = GetString(Resource.String.BillByEmailRegisteredNotice);
				_billByEmailTip.Visibility = ViewStates.Gone;
                _extraInfoMessage = GetString(Resource.String.BillByEmailTodayRegisteredInfo);
                _submitButton.Text = GetString(Resource.String.NoThanks);
			}
			else
			{
				_billByEmailNotice.Text = GetString (Resource.String.BillByEmailNotice);
				_billByEmailTip.Text = GetString (Resource.String.BillByEmailTip);
                // The unregistered extra message has the account email inserted into its format
                // placeholder.
                _extraInfoMessage = String.Format(GetString(Resource.String.BillByEmailTodayNoRegisteredInfo), _account.Email);
                _submitButton.Text = GetString(Resource.String.SubmitRegister);
			}

		}

        private void StartConfirmationCodeScreen()
        {
            // After the awaited request the fragment may have been detached, leaving Activity
            // null; returning avoids building an intent without a context.
            if (Activity == null) { return; }
            var intent = new Intent();
            intent.SetClassName(Activity, typeof(BillByEmailCodeConfirmationScreen));
            intent.PutExtra("FacilityJSON", _facilityJson);
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
            StartFragment(intent); 
        }
	}
}
