/*
 * Collects a customer's registration details, sends them through the account manager and shows the
 * stored account back in the form. OnResume loads the account once, from the manager or else from
 * a JSON argument, and UpdateLayout fills the fields and picks the button label. A tap on register
 * builds an Account from the fields and hands the save to MakeRequestAsync, whose hooks here
 * disable the button while it runs. Validation failures arrive as ArgumentExceptions inside an
 * AggregateException, and HandleException marks the matching fields.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/AccountRegistration", Icon = "@drawable/ActionBarProfile")]
    public class AccountScreen : RequestFragment
    {
        #region Attributes
        /// <summary>
        /// Id of the customer already on file, set by UpdateLayout and after a save; while it is
        /// non-empty the next save is tracked as an update rather than a new registration.
        /// </summary>
        private string _accountId;
        private IAccountManager _accountManager;
        /// <summary>
        /// Account loaded by the first OnResume; while it is non-null, later resumes skip loading
        /// and only redraw the form from it.
        /// </summary>
        private Account _account;
        private TextView _usernameTextView { get; set; }
        private TextView _emailEditText { get; set; }
        private EditText _customerNumberEditText { get; set; }

        private EditText _mobileNumberEditText { get; set; }

        private TextView _landlineEditText { get; set; }

        private EditText _cpfCnpjEditText { get; set; }

        private TextView _customerNumberMessageTextView { get; set; }
        private TextView _mobileNumberMessageTextView { get; set; }

        private TextView _cpfCnpjMessageTextView { get; set; }

        private Button _registerButton { get; set; }
        private LinearLayout _usernameLayout { get; set; }
        private LinearLayout _emailLayout { get; set; }
        private LinearLayout _landlineLayout { get; set; }
        private LinearLayout _coachMarkLayout { get; set; }
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The manager is taken once here, so it is ready before OnResume uses it to load the
            // account.
            _accountManager = ManagerFactory.AccountManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_register, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            this._usernameLayout = view.FindViewById<LinearLayout>(Resource.Id.username_layout);
            this._usernameTextView = view.FindViewById<TextView>(Resource.Id.username_text);

            this._emailLayout = view.FindViewById<LinearLayout>(Resource.Id.email_layout);
            this._landlineLayout = view.FindViewById<LinearLayout>(Resource.Id.telephone_layout);
            this._emailEditText = view.FindViewById<TextView>(Resource.Id.email_edit_text);
            this._mobileNumberMessageTextView = view.FindViewById<TextView>(Resource.Id.mobile_number_message);
            this._mobileNumberEditText = view.FindViewById<EditText>(Resource.Id.mobile_number_edit_text);
            this._landlineEditText = view.FindViewById<TextView>(Resource.Id.telephone_edit_text);
            this._cpfCnpjMessageTextView = view.FindViewById<TextView>(Resource.Id.cpf_cnpj_edit_text_message);
            this._cpfCnpjEditText = view.FindViewById<EditText>(Resource.Id.cpf_cnpj_edit_text);
            this._customerNumberMessageTextView = view.FindViewById<TextView>(Resource.Id.customer_number_edit_text_message);
            this._customerNumberEditText = view.FindViewById<EditText>(Resource.Id.customer_number_edit_text);
            this._registerButton = view.FindViewById<Button>(Resource.Id.register_button);
            this._registerButton.Click += this.RegisterButtonClick;
            this._coachMarkLayout = view.FindViewById<LinearLayout>(Resource.Id.coach_mark_layout);
            this._coachMarkLayout.Click += this.CoachMarkButtonClick;

            // AdjustPan moves the window content so the focused field stays above the soft
            // keyboard instead of resizing the layout; the mode is set on the host activity's
            // window, so it outlives this screen.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustPan);

            // Each input gets its watcher paired with its own message view, the same pair that
            // HandleException writes to when the server rejects that field.
            this._mobileNumberEditText.AddTextChangedListener(
                new MobileNumberTextWatcher(this._mobileNumberEditText, this._mobileNumberMessageTextView));

            this._cpfCnpjEditText.AddTextChangedListener(
                new CpfCnpjTextWatcher(this._cpfCnpjEditText, this._cpfCnpjMessageTextView));

            this._customerNumberEditText.AddTextChangedListener(
                new CustomerNumberTextWatcher(this._customerNumberEditText, this._customerNumberMessageTextView));
        }

        protected override void OnBeforeRequest()
        {
            base.OnBeforeRequest();
            // The button stays disabled from the start of a request until the after or error hook
            // re-enables it, so repeated taps can't start overlapping saves.
            this._registerButton.Enabled = false;
        }
        protected override void OnAfterRequest()
        {
            base.OnAfterRequest();
            this._registerButton.Enabled = true;
        }
        protected override void OnRequestError()
        {
            base.OnRequestError();
            this._registerButton.Enabled = true;
        }

        async void RegisterButtonClick(object sender, EventArgs e)
        {
            // The save runs inside this delegate so MakeRequestAsync can wrap it with the before,
            // after and error hooks.
            Func<Task> makeRequest = async () =>
            {
                var account = new Account();
                var isNew = true;

                // A known _accountId only switches the analytics label to an update; the
                // CustomerId that is sent is the one taken from the customer number field below.
                if(!string.IsNullOrEmpty(_accountId))
                {
                    isNew = false;
                    account.CustomerId = this._accountId;
                }

                account.Email = this._emailEditText.Text;
                // Phone, mobile and CPF/CNPJ text pass through their value types and are sent in
                // the "D" format that those types define.
                account.PhoneNumber = new PhoneNumber(this._landlineEditText.Text).ToString("D");
                account.MobileNumber = new MobileNumber(this._mobileNumberEditText.Text).ToString("D");
                account.CustomerId = this._customerNumberEditText.Text;
                account.CpfCnpj = new CpfCnpj(this._cpfCnpjEditText.Text).ToString("D");
                account.OperatingSystem = "Android";
                account.AppVersion = Resources.GetString(Resource.String.app_version);

                // For example, release 9 on API level 28 gives "9 (28)".
                account.OSVersion = string.Format("{0} ({1})", global::Android.OS.Build.VERSION.Release, global::Android.OS.Build.VERSION.Sdk);

                try
                {
                    if (isNew)
                        Android.AnalyticsAdapter.Tracker.TrackEvent(this, "Registro", "Novo");
                    else
                        Android.AnalyticsAdapter.Tracker.TrackEvent(this, "Registro", "Atualizar");

                    await _accountManager.SaveAccountAsync(account);

                    // The id is stored before the reload, so a later tap is tracked as an update
                    // even if the reload fails.
                    this._accountId = account.CustomerId;

                    // The account is read back from the manager instead of reusing the local one,
                    // so the form shows what was stored; _account itself is not replaced.
                    account = await _accountManager.GetAccountAsync();

                    this.UpdateLayout(account);

                    // Only reached when both the save and the reload succeed.
                    this.FinishWithResult(global::Android.App.Result.Ok);
                }
                catch (AggregateException ex)
                {
                    // Field validation errors are shown next to their fields and not rethrown, so
                    // MakeRequestAsync sees the delegate finish normally.
                    this.HandleException(ex);
                }
                catch (AttendanceException ex)
                {
                    // Attendance errors are counted in analytics and then passed on for
                    // MakeRequestAsync to handle.
                    Android.AnalyticsAdapter.Tracker.TrackEvent(this, "Registro", "Erro");
                    throw ex;
                }
            };

            // Hiding the keyboard first leaves the form and any error messages visible during and
            // after the request.
            HideKeyboard();

            await MakeRequestAsync(makeRequest);
        }

        private void CoachMarkButtonClick(object sender, EventArgs e)
        {
            StartAccountCoachMarkScreen();
        }

        private void StartAccountCoachMarkScreen()
        {
            var intent = new Intent();
            // OverridePendingTransition has to follow StartActivity to apply to that transition:
            // the new activity slides up while the current one does not animate.
            intent.SetClass(this.Activity, typeof(CustomerNumberCoachMarkActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Resource.Animation.activity_slide_up, Resource.Animation.no_animation);
        }

        public void UpdateLayout(Account account)
        {
            // The label reads update when the account already has a customer id, and plain
            // register otherwise, including when account is null.
            this._registerButton.Text = account != null && !string.IsNullOrEmpty(account.CustomerId) ? GetString(Resource.String.RegisterUpdate) : GetString(Resource.String.Register);

            if (account != null)
            {
                // An account without a customer id only pre-fills the mobile number; the other
                // fields are left unchanged.
                if (string.IsNullOrEmpty(account.CustomerId))
                {

                    this._mobileNumberEditText.Text = account.MobileNumber != null ? account.MobileNumber.ToString() : string.Empty;

                }
                else
                {
                    // Remembering the id here makes the next save count as an update.
                    this._accountId = account.CustomerId;

                    this._usernameTextView.Text = account.FirstName + " " + account.LastName;
                    this._emailEditText.Text = account.Email;
                    this._landlineEditText.Text = !string.IsNullOrEmpty(account.PhoneNumber) ? account.PhoneNumber.ToString() : string.Empty;
                    this._mobileNumberEditText.Text = !string.IsNullOrEmpty(account.MobileNumber) ? account.MobileNumber.ToString() : string.Empty;
                    this._cpfCnpjEditText.Text = account.CpfCnpj.ToString();
                    this._customerNumberEditText.Text = account.CustomerId;

                    // The name row is shown for any known customer, while the landline and email
                    // rows are hidden when empty; for example, an account with no PhoneNumber gets
                    // its telephone row set to Gone.
                    this._usernameLayout.Visibility = ViewStates.Visible;
                    this._landlineLayout.Visibility = !string.IsNullOrEmpty(account.PhoneNumber) ? ViewStates.Visible : ViewStates.Gone;
                    this._emailLayout.Visibility = !string.IsNullOrEmpty(account.Email) ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Goes through every inner exception and flags fields by ArgumentException.ParamName: the
        /// plain name shows the field's format message, and the Empty suffix shows the
        /// mandatory-field message. Other exception types and unknown names are ignored, and
        /// several inner exceptions can flag several fields at once; for example, MobileNumberEmpty
        /// plus CpfCnpj marks both fields.
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            // One drawable is loaded and shared by every error shown in this pass.
            var errorDrawable = Resources.GetDrawable(Resource.Drawable.error);
            foreach(var e in ex.InnerExceptions)
            {
                var argEx = e as ArgumentException;

                if (argEx != null)
                {
                    switch (argEx.ParamName)
                    {
                        case "MobileNumber": this.ShowErrorMessage(this._mobileNumberEditText,
                                                                   this._mobileNumberMessageTextView,
                                                                   Resource.String.MobileNumberMessage1,
                                                                   errorDrawable);
                            break;
                        case "MobileNumberEmpty": this.ShowErrorMessage(this._mobileNumberEditText,
                                                                        this._mobileNumberMessageTextView,
                                                                        Resource.String.MandatoryField,
                                                                        errorDrawable);
                            break;
                        case "CustomerNumber": this.ShowErrorMessage(this._customerNumberEditText,
                                                                     this._customerNumberMessageTextView,
                                                                     Resource.String.CustomerNumberMessage1,
                                                                     errorDrawable);
                            break;
                        case "CustomerNumberEmpty": this.ShowErrorMessage(this._customerNumberEditText,
                                                                          this._customerNumberMessageTextView,
                                                                          Resource.String.MandatoryField,
                                                                          errorDrawable);
                            break;
                        case "CpfCnpj": this.ShowErrorMessage(this._cpfCnpjEditText, this._cpfCnpjMessageTextView,
                                                              Resource.String.CpfCnpj,
                                                              errorDrawable);
                            break;
                        case "CpfCnpjEmpty": this.ShowErrorMessage(this._cpfCnpjEditText, this._cpfCnpjMessageTextView,
                                                                   Resource.String.MandatoryField,
                                                                   errorDrawable);
                            break;
                    }
                }
            }
        }

        public async override void OnResume()
        {
            base.OnResume();

            // Loading happens only when no account is cached; after that, each resume just redraws
            // the cached account.
            if (_account == null)
            {
                try
                {
                    Account navigationAccount = null;
                    // An account passed in as JSON under AccountContactUs serves only as a
                    // fallback.
                    var accountAsString = this.Arguments?.GetString("AccountContactUs",null);

                    if (accountAsString != null)
                    {
                        navigationAccount = JsonConvert.DeserializeObject<Account>(accountAsString);
                    }
                    // The manager's account wins, and the argument account is used only when the
                    // manager returns null. Example: the manager returns null and the argument
                    // holds a serialized account, so that account is shown.
                    _account = _account ?? await _accountManager.GetAccountAsync();
                    _account = _account ?? navigationAccount;
                }
                catch(Exception ex)
                {
                    // A failed load discards the argument account as well and still falls through
                    // to UpdateLayout, which, given a null account, only sets the button to
                    // register.
                    this.HandleException(ex);
                }
            }

            this.UpdateLayout(_account);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Tracking starts here and is stopped in OnStop, so it covers the time the screen is
            // visible.
            Android.AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            Android.AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
