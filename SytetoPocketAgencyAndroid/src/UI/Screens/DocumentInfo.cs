/*
 * Collects an ID card number and issuing body, checks both are filled, and has the contract
 * manager verify them against the account and facility taken from the fragment's arguments. If
 * that passes, it opens the power measurement screen with the account, facility and both typed
 * values. Field errors come back as ArgumentExceptions, either grouped in an AggregateException or
 * thrown alone. HandleException maps each one's ParamName to a message beside the matching field.
 * Validate and the single-exception handler share the _exceptions list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Views;
using Android.Graphics.Drawables;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Managers;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    /// <summary>
    /// Screen that checks the ID document number and issuing body before contract cancellation
    /// continues to the power measurement step.
    /// </summary>
    [Fragment(Label = "@string/CancelingContract", Icon = "@drawable/ActionBarCancelingContract", ProtocolLabel = "@string/CancelingContractProtocol")]
    public class DocumentInfo : RequestFragment
    {
        private EditText _idCardNumber;
        private EditText _idCardExpediter;

        private TextView _idCardNumberMessageTextView;
        private TextView _idCardExpediterMessageTextView;

        private Button _continueButton;
        /// <summary>
        /// Rebuilt by each Validate call; the ArgumentException handler adds to it, so Validate
        /// must run before anything that can throw ArgumentException.
        /// </summary>
        private IList<Exception> _exceptions;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.DocumentInfo, null);      
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            _idCardNumber = rootView.FindViewById<EditText>(Resource.Id.IdCardNumberEditText);
            _idCardExpediter = rootView.FindViewById<EditText>(Resource.Id.IdCardExpediterEditText);

            _idCardNumberMessageTextView = rootView.FindViewById<TextView>(Resource.Id.IdCardNumberMessageTextView);
            _idCardExpediterMessageTextView = rootView.FindViewById<TextView>(Resource.Id.IdCardExpediterMessageTextView);

            _idCardNumber.AddTextChangedListener(new FieldTextWatcher(_idCardNumber, _idCardNumberMessageTextView));
            _idCardExpediter.AddTextChangedListener(new FieldTextWatcher(_idCardExpediter, _idCardExpediterMessageTextView));

            _continueButton = rootView.FindViewById<Button>(Resource.Id.ContinueButton);
            _continueButton.Click += ContinueClick;
        }

        private async void ContinueClick(object sender, EventArgs e)
        {
            // ProcessRequestAsync catches only AggregateException and ArgumentException itself, so
            // any other exception from the request reaches MakeRequestAsync.
            await MakeRequestAsync(ProcessRequestAsync);
        }

        private async System.Threading.Tasks.Task ProcessRequestAsync() 
        {
            try 
            {
                // Validation runs before the arguments are read, so empty fields are reported
                // without calling the service.
                HideKeyboard();
                Validate();

                var account = GetAccountFromArgument();
                var facilityJson = Arguments.GetString("FacilityJSON");
                // The account is serialized again from the parsed object, while the facility JSON
                // is passed on exactly as it arrived.
                var accountJson = JsonConvert.SerializeObject(account);
                var facility = JsonConvert.DeserializeObject<Install>(facilityJson);

                // The result is not read; only whether the check throws decides if the flow goes
                // on.
                await ManagerFactory.ContractManager.VerifyIdCard (account, facility, _idCardNumber.Text, _idCardExpediter.Text);

                // This runs only when VerifyIdCard returns without throwing, and the next screen
                // receives the values as typed, not trimmed or reformatted.
                var intent = new Intent();
                intent.SetClassName(Activity, typeof(PowerMeasurementScreen)); 
                intent.PutExtra("AccountJSON", accountJson);
                intent.PutExtra("FacilityJSON", facilityJson);
                intent.PutExtra("IdCardNumber", _idCardNumber.Text);
                intent.PutExtra("IdCardExpediter", _idCardExpediter.Text);
                StartFragment(intent);
            } 
            catch(AggregateException ex)
            {
                HandleException(ex);
            } 
            catch(ArgumentException ex)
            {
                // Reaching this line means Validate already passed and left the list empty, so
                // only this exception is reported. For example, a thrown ArgumentException with
                // ParamName "IdCardNumberInvalid" yields a one-item AggregateException that marks
                // both fields. An ArgumentNullException also lands here, because it derives from
                // ArgumentException.
                _exceptions.Add(ex);

                HandleException(new AggregateException(_exceptions));
            }
        }

        /// <summary>
        /// Any inner exception that is not an ArgumentException is skipped. So is any ParamName not
        /// listed in the switch, and such an error shows nothing on the form.
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            // The error drawable is loaded once and shared by every message shown in this pass.
            var error = Resources.GetDrawable(Resource.Drawable.TextFieldMessageError);

            foreach (var innerEx in ex.InnerExceptions)
            {
                var argumentException = innerEx as ArgumentException;

                if (argumentException != null)
                {
                    switch (argumentException.ParamName)
                    {
                        // An invalid number marks both fields, because the pair is checked as one
                        // document.
                        case "IdCardNumberInvalid":
                            ShowErrorMessage(_idCardNumber, _idCardNumberMessageTextView, Resource.String.IdCardNumberInvalidError, error);
                            ShowErrorMessage(_idCardExpediter, _idCardExpediterMessageTextView, Resource.String.IdCardNumberInvalidError, error);
                            break;
                        case "IdCardNumberEmpty":
                            ShowErrorMessage(_idCardNumber, _idCardNumberMessageTextView, Resource.String.FormMessageEmptyError, error);
                            break;
                        case "IdCardExpediterEmpty":
                            ShowErrorMessage(_idCardExpediter, _idCardExpediterMessageTextView, Resource.String.FormMessageEmptyError, error);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Collects every empty field before throwing, so a single press shows all the missing
        /// values. A whitespace-only value counts as filled.
        /// </summary>
        public void Validate()
        {
            // A new list on each call keeps errors from an earlier press from being reported
            // again.
            _exceptions = new List<Exception>();

            if (_idCardNumber.Text == string.Empty)
            {
                _exceptions.Add(new ArgumentException("Argument is invalid.", "IdCardNumberEmpty"));
            }

            if (_idCardExpediter.Text == string.Empty)
            {
                _exceptions.Add(new ArgumentException("Argument is invalid.", "IdCardExpediterEmpty"));
            }

            // With both fields empty, the list holds two exceptions, so one AggregateException
            // marks both fields with the empty-field message. With one empty, only that field is
            // marked.
            if(_exceptions.Count > 0)
            {
                throw new AggregateException(_exceptions);
            }
        }
    }
}
