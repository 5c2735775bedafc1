/*
 * Runs the contact form: it fills phone and email from the stored account, sends the message with
 * device and app details, shows field errors, and sends a user with no account on to account
 * creation. OnCreate fetches the managers, OnInjectViews binds the views and watchers, and OnStart
 * loads the account into _currentAccount. The send button runs UpdateProfileAndSendEmail inside
 * MakeRequestAsync. SendEmail builds _newAccount from the form on every attempt, and that same
 * object is later serialized for the account screen. OnActivityResult moves through the request
 * codes declared below, so each popup or screen opened from here reports back before the fragment
 * finishes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Syteto.PocketAgency.Android.UI.Adapters;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/ContactUs", Icon = "")]
    public class ContactUsScreen : RequestFragment, AdapterView.IOnItemSelectedListener
    {
        private IAccountManager _accountManager;
        private IContactManager _contactManager;

        private Account _newAccount;
        private Account _currentAccount;

        private EditText _email;
        private EditText _phone;

        private Spinner _subject;
        private EditText _message;
        private TextView _mobileNumberMessageTextView;
        private TextView _emailMessageTextView;
        private TextView _subjectMessageSpinner;
        private TextView _contactUsMessageTextView;
        private Button _sendButton;

        /// <summary>
        /// Any selection hides the subject error that HandleException shows for
        /// ContactSubjectEmpty, while OnNothingSelected leaves it as it is.
        /// </summary>
        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            _subjectMessageSpinner.Visibility = ViewStates.Gone;
        }

        public void OnNothingSelected(AdapterView parent)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The managers must be set here because OnStart and SendEmail use them, and OnCreate
            // runs before both.
            _accountManager = ManagerFactory.AccountManager;
            _contactManager = ManagerFactory.ContactManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.ContactUsScreen, null);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _email = view.FindViewById<EditText>(Resource.Id.email);
            _phone = view.FindViewById<EditText>(Resource.Id.phone);
            _message = view.FindViewById<EditText>(Resource.Id.message);
            _mobileNumberMessageTextView = view.FindViewById<TextView>(Resource.Id.mobileNumberMessageTextView);
            _emailMessageTextView = view.FindViewById<TextView>(Resource.Id.editTextEmailMessageTextview);
            _contactUsMessageTextView = view.FindViewById<TextView>(Resource.Id.editTextContactUsMessageTextView);
            _subjectMessageSpinner = view.FindViewById<TextView>(Resource.Id.spinnerErrorMessageText);

            // Each watcher gets a field and its message view, the same pairs that HandleException
            // writes errors into.
            _email.AddTextChangedListener(new FieldTextWatcher(_email, _emailMessageTextView));
            _phone.AddTextChangedListener(new MobileNumberTextWatcher(_phone, _mobileNumberMessageTextView));
            _message.AddTextChangedListener(new FieldTextWatcher(_message, _contactUsMessageTextView));

            var adapter = ArrayAdapter.CreateFromResource(
                    this.Activity, Resource.Array.subject_array, global::Android.Resource.Layout.SimpleSpinnerItem);

            _subject = view.FindViewById<Spinner>(Resource.Id.spinnerError);
            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);

            // NothingSelectedSpinnerAdapter wraps the subject list with a gray item layout, and
            // SendEmail sends a null SelectedItem as an empty subject.
            _subject.Adapter = new NothingSelectedSpinnerAdapter(adapter,Resource.Layout.SimpleSpinnerItemGray,this.Activity);
            _subject.OnItemSelectedListener = this;

            _sendButton = view.FindViewById<Button>(Resource.Id.sendButton);
            _sendButton.Click += SendButtonClick;
        }

        public override async void OnStart()
        {
            base.OnStart();
            // Tracked before the await: the screen may be finished by the time it resumes.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
            try
            {
                // A null account means there is no stored profile, so the fields stay empty and
                // UpdateProfileAndSendEmail later opens the create-account popup.
                _currentAccount = await _accountManager.GetAccountAsync();
                if (_currentAccount != null)
                {
                    _phone.Text = _currentAccount.MobileNumber;
                    _email.Text = _currentAccount.Email;
                }
                else
                {
                    // SendEmail replaces this object with a fresh Account on each send.
                    _newAccount = new Account();
                }
            }
            catch(Exception e)
            {
                // Because e is typed Exception, overload resolution picks an Exception overload
                // here, not the private HandleException(AggregateException) below.
                HandleException(e);
            }
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        private async Task<bool> SendEmail()
        {
            try
            {
                // A fresh Account on each attempt keeps nothing from an earlier failed send, and
                // this is the object that OnActivityResult later serializes for AccountScreen.
                _newAccount = new Account();
                
                // MobileNumber and Email wrap the raw text, and their formatted strings, not the
                // typed text, go into both the account and the Contact.
                _newAccount.MobileNumber = new MobileNumber(_phone.Text).ToString("D");
                _newAccount.Email = new Contract.Models.Email(_email.Text).ToString();

                var info = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0);

                // The AppVersion resource is formatted with VersionName as argument 0 and
                // VersionCode as argument 1.
                string version = string.Format(GetString(Resource.String.AppVersion), info.VersionName, info.VersionCode);

                var contact = new Contact
                {
                    OperatingSystem = "Android " + Build.VERSION.Release,
                    AppVersion = version,
                    Subject = _subject.SelectedItem == null ? "" : _subject.SelectedItem.ToString(),
                    Body = _message.Text,
                    MobilePhone = _newAccount.MobileNumber,
                    Email = _newAccount.Email
                };

                await _contactManager.SendMessage(_newAccount, contact);

                AnalyticsAdapter.Tracker.TrackEvent(this, "Envio Mensagem", "Sucesso", "");
            }
            catch (System.AggregateException ex)
            {
                // Validation errors shown here end the send with false, so
                // UpdateProfileAndSendEmail shows no toast or popup.
                HandleException(ex);
                return false;
            }
            catch (Exception)
            {
                // Any other failure is logged as an error event and rethrown to
                // UpdateProfileAndSendEmail, which passes it on to the MakeRequestAsync call.
                AnalyticsAdapter.Tracker.TrackEvent(this, "Envio Mensagem", "Error", "");
                throw;
            }
            return true;
        }

        /// <summary>
        /// These are request codes matched in OnActivityResult, and they must stay distinct so that
        /// each result reaches its own branch.
        /// </summary>
        int UpdateEmailAndPhoneCode = 20001;
        int CreateNewAccount = 20002;
        int NewAccountHasBeenCreated = 20003;

        private async Task UpdateProfileAndSendEmail()
        {
            bool success = await SendEmail();
            if (!success) return;
            // With no stored account the message is still sent first; the create-account popup
            // then opens and the screen stays open until its result arrives.
            if (_currentAccount == null) StartCreateAccountPopup();
            else
            {
                Toast.MakeText(Activity, GetString(Resource.String.emailSent), ToastLength.Long).Show();
                Finish(false);
            }
        }

        private async void SendButtonClick(object sender, EventArgs e)
        {
            HideKeyboard();
            // MakeRequestAsync receives the method group, so the send and its follow-up run as one
            // request.
            await MakeRequestAsync(UpdateProfileAndSendEmail);
        }

        public override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == UpdateEmailAndPhoneCode)
            {
                if (resultCode == Result.Ok)
                {
                    Func<Task> executeDialog = async () =>
                    {
                        // The account is saved before it is updated, and Finish runs only after
                        // MakeRequestAsync returns.
                        await _accountManager.SaveAccountAsync(_currentAccount);
                        await _accountManager.UpdateAccountAsync(_currentAccount);
                        Toast.MakeText(Activity, GetString(Resource.String.profileAccountUpdateMessageSucess), ToastLength.Long).Show();
                    };
                    await MakeRequestAsync(executeDialog);
                    Finish(false);
                }
                else if (resultCode == Result.Canceled)
                {
                    Finish(false);
                }
            }
            else if (requestCode == CreateNewAccount)
            {
                if (resultCode == Result.Ok)
                {
                    Intent intentAccount = new Intent();
                    intentAccount.SetClassName(Activity, typeof(AccountScreen));
                    // _newAccount holds the phone and email from the last SendEmail, so
                    // AccountScreen receives them as JSON under the AccountContactUs key.
                    intentAccount.PutExtra("AccountContactUs", JsonConvert.SerializeObject(_newAccount));
                    StartFragmentForResult(intentAccount, NewAccountHasBeenCreated);
                }
                else if (resultCode == Result.Canceled)
                {
                    Finish(false);
                }
            }
            else if (requestCode == NewAccountHasBeenCreated)
            {
                // Only Ok finishes here; any other result leaves the contact screen open.
                if (resultCode == Result.Ok)
                {
                    Toast.MakeText(Activity, GetString(Resource.String.createAccountSuccess), ToastLength.Long).Show();
                    Finish(false);
                }
            }
        }

        private void HandleException(AggregateException ex)
        {
            var errorIcon = Resources.GetDrawable(Resource.Drawable.Exclamation);

            // Only ArgumentException inner errors are read, and ParamName picks the field; an
            // unknown name or any other exception type shows nothing.
            foreach (var argEx in ex.InnerExceptions)
            {
                if (argEx is ArgumentException)
                {
                    switch (((ArgumentException)argEx).ParamName)
                    {
                        case "MobileNumber":
                            ShowErrorMessage(_phone, _mobileNumberMessageTextView, Resource.String.mobileNumberInvalid, errorIcon);
                            break;
                        // The empty and invalid cases of a field share one message view and differ
                        // only in the string shown.
                        case "MobileNumberEmpty":
                            ShowErrorMessage(_phone, _mobileNumberMessageTextView, Resource.String.empityField, errorIcon);
                            break;
                        case "EmailEmpty":
                            ShowErrorMessage(_email, _emailMessageTextView, Resource.String.empityField, errorIcon);
                            break;
                        case "EmailInvalid":
                            ShowErrorMessage(_email, _emailMessageTextView, Resource.String.emailInvalid, errorIcon);
                            break;
                        case "ContactMessageInvalid":
                            ShowErrorMessage(_message, _contactUsMessageTextView, Resource.String.messageInvalid, errorIcon);
                            break;
                        case "ContactMessageEmpty":
                            ShowErrorMessage(_message, _contactUsMessageTextView, Resource.String.empityField, errorIcon);
                            break;
                        case "ContactSubjectEmpty":
                            // The spinner has no text field, so only the message view gets the
                            // error, and OnItemSelected hides it again.
                            ShowErrorMessage(null, _subjectMessageSpinner, Resource.String.empityField, errorIcon);
                            break;
                    }
                }
            }
        }

        private void StartAttendanceErrorScreen(string message)
        {
            Intent errorIntent = new Intent();
            // The message goes into the intent under the ErrorMessage extra, and the intent
            // targets AttendanceNoticeScreen.
            errorIntent.PutExtra("ErrorMessage", message);
            errorIntent.SetClassName(Activity, typeof(AttendanceNoticeScreen));
            StartFragment(errorIntent);
        }

        public void StartCreateAccountPopup()
        {
            Intent createAccount = new Intent();
            createAccount.SetClassName(Activity, typeof(RegisterRequestAlert));
            // Opens as a dialog for result; on Ok, OnActivityResult continues to AccountScreen,
            // and on Canceled it finishes.
            StartDialogForResult(createAccount, CreateNewAccount);
        }
    }
}
