/*
 * Tab that changes the delivery address by locating an installation from a CPF/CNPJ and an
 * installation number. It reuses the CancelingContract layout with its own title and continue
 * label, with text watchers on both inputs. Continue builds a lookup account, fetches the facility
 * through the facility manager and submits that facility's address through the parent's
 * RequestChangeAddress. An AggregateException marks the matching fields, while an
 * AttendanceException opens AttendanceNoticeScreen with its message.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Graphics.Drawables;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Exceptions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Icon = "@drawable/actionbarchangeaddress", Label = "@string/ChangeDeliveryAddressByCNPJ_CPF", ProtocolLabel = "@string/ChangeDeliveryAddressProtocol")]
    public class ChangeDeliveryAddressScreen : RequestFragment
    {
        private TextView _installationNumberMessage;
        private EditText _installationNumberEditText;
        private Button _ContinueButton;
        private LinearLayout _installationNumberCoachMarkLayout;

        private TextView _cpfCnpjMessage;
        private EditText _cpfCnpjEditText;


        private ChangeAddressRequestScreen _screen;

		/// <summary>
		/// The parent screen arrives through the constructor and is used for the current account
		/// and for submitting the change.
		/// </summary>
		public ChangeDeliveryAddressScreen(ChangeAddressRequestScreen screen) : base()
		{
            _screen = screen;
		}

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Shares the CancelingContract layout, so the title text set in OnInjectViews is what
            // makes it read as an address change.
            return inflater.Inflate(Resource.Layout.CancelingContract, null);      
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            var titleMessageTextView = view.FindViewById<TextView>(Resource.Id.TitleMessage);
            titleMessageTextView.Text = GetString(Resource.String.ChangeDeliveryAddressNoticeMessage);

            _installationNumberMessage = view.FindViewById<TextView>(Resource.Id.InstallationNumberMessage);
            _installationNumberEditText = view.FindViewById<EditText>(Resource.Id.InstallationNumber);
            _installationNumberEditText.AddTextChangedListener(new FieldTextWatcher(_installationNumberEditText, _installationNumberMessage));

            _ContinueButton = view.FindViewById<Button>(Resource.Id.Continue);
            _ContinueButton.Text = GetString(Resource.String.Continue);
            _ContinueButton.Click += ContinueButtonClick;

            _cpfCnpjMessage = view.FindViewById<TextView>(Resource.Id.CpfCnpjMessage);
            _cpfCnpjEditText = view.FindViewById<EditText>(Resource.Id.CpfCnpj);
            _cpfCnpjEditText.AddTextChangedListener(new CpfCnpjTextWatcher(_cpfCnpjEditText, _cpfCnpjMessage));

            _installationNumberCoachMarkLayout = view.FindViewById<LinearLayout>(Resource.Id.InstallationNumberLayout);
            _installationNumberCoachMarkLayout.Click += InstallationNumberCoachMarkClick;

            // AdjustResize keeps the inputs and continue button above the soft keyboard.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        private async void ContinueButtonClick(object sender, EventArgs e)
        {
            try
            {
                // This account exists only for the lookup: the typed CPF/CNPJ formatted with "D"
                // plus the parent account's phone number.
                var account = new Account()
                {
                    CpfCnpj = new CpfCnpj(_cpfCnpjEditText.Text).ToString("D"),
                    PhoneNumber = _screen.CurrentAccount.PhoneNumber
                };

                // When no facility is found GetAddress returns null, and the parent is then called
                // with both address arguments null.
                var address = await GetAddress(account);

                await _screen.RequestChangeAddress(address);
            } 
            catch(AggregateException ex) 
            {
                HandleException(ex);
            } catch(AttendanceException ex)
            {
                // The notice screen shows the exception message with this tab's label and icon in
                // the action bar.
                var intent = new global::Android.Content.Intent();
                intent.PutExtra("ResultMessage", ex.Message);
                intent.PutExtra("ActionBarTitle", Label);
                intent.PutExtra("ActionBarIcon", Icon);
                intent.SetClassName(Activity, typeof(AttendanceNoticeScreen));
                StartFragment(intent);
            }
        }

        private async Task<Address> GetAddress(Account account)
        {
            Install sytetoFacility = null;
            // Only the second item of the returned tuple, the facility, is used here.
            var tuple = await ManagerFactory.FacilityManager.GetFaciltyByAccountAndInstallNumber(account, _installationNumberEditText.Text);

            sytetoFacility = tuple.Item2;

            // A missing facility yields null rather than throwing.
            return sytetoFacility != null ? sytetoFacility.Address : null;
        }

        private void InstallationNumberCoachMarkClick(object sender, EventArgs e)
        {
            var intent = new global::Android.Content.Intent();
            // The coach mark is a separate activity; OverridePendingTransition comes right after
            // StartActivity so the slide animation applies to that launch.
            intent.SetClass(Activity, typeof(InstallationNumberCoachMarkActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Resource.Animation.InstallationNumberCoachMarkTranslateLeft, Resource.Animation.InstallationNumberCoachMarkTranslateLeftExit);
        }


        /// <summary>
        /// Same pattern as the other forms: each inner ArgumentException is routed by ParamName to
        /// its field, with "Empty" names getting the generic empty-field message.
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            var error = Resources.GetDrawable(Resource.Drawable.TextFieldMessageError);

            foreach (var innerEx in ex.InnerExceptions)
            {
                var argumentException = innerEx as ArgumentException;

                if (argumentException != null)
                {
                    switch (argumentException.ParamName)
                    {
                        case "CpfCnpj":
                            ShowErrorMessage(_cpfCnpjEditText, _cpfCnpjMessage, Resource.String.cpfCpnjInvalidError, error); break;
                        case "CpfCnpjEmpty":
                            ShowErrorMessage(_cpfCnpjEditText, _cpfCnpjMessage, Resource.String.FormMessageEmptyError, error); break;
                        case "InstallationNumber": 
                            // Installation number errors use their own invalid-number string,
                            // matching the CPF/CNPJ split between invalid and empty.
                            ShowErrorMessage(_installationNumberEditText, _installationNumberMessage, Resource.String.InstallationNumberInvald, error); break;
                        case "InstallationNumberEmpty":
                            ShowErrorMessage(_installationNumberEditText, _installationNumberMessage, Resource.String.FormMessageEmptyError, error); break;
                    }
                }
            }
        }
    }
}
