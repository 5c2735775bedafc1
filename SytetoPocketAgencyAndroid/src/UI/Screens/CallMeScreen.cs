/*
 * Collects a name and mobile number and asks the maintenance manager to call the user back. Fields
 * are prefilled from the "AccountJSON" argument when it yields an account, and each field gets a
 * text watcher paired with its message view. Continue runs the request inside MakeRequestAsync; on
 * success the finished attendance screen is shown, and an AggregateException is unpacked so each
 * recognized ArgumentException marks its own field.
 */
using System;
using Android.OS;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Runtime;
using Android.Views;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Newtonsoft.Json;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/CallMeSYTETO")]
    public class CallMeScreen : RequestFragment
    {
        private EditText _name;
        private TextView _nameMessage;

        private EditText _tel;
        private TextView _telMessage;

        private Account _account;

        public override void OnCreate(Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            base.OnCreate(savedInstanceState);
            _account = JsonConvert.DeserializeObject<Account>(Arguments.GetString("AccountJSON"));
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.CallMeFragment, null);
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            _name = rootView.FindViewById<EditText>(Resource.Id.NameEditText);
            _nameMessage = rootView.FindViewById<TextView>(Resource.Id.NameMessage);
            // Each watcher is given both the field and its message view, the same pair that
            // ShowErrorMessage later writes errors into.
            _name.AddTextChangedListener(new FieldTextWatcher(_name, _nameMessage));

            _tel = rootView.FindViewById<EditText>(Resource.Id.TelEditText);
            _telMessage = rootView.FindViewById<TextView>(Resource.Id.TelMessage);

            _tel.AddTextChangedListener(new MobileNumberTextWatcher(_tel, _telMessage));

            // Prefill only happens when deserialization produced an account; otherwise both fields
            // stay empty.
            if (_account != null)
            {
                _name.Text = _account.FirstName;
                _tel.Text = _account.MobileNumber;
            }

            var continueButton = rootView.FindViewById<Button>(Resource.Id.BtnContinue);
            continueButton.Click += CallMe_Click;
        }

        async void CallMe_Click(object sender, EventArgs e)
        {
            await MakeRequestAsync(async () =>
            {
                try
                {
                    // The finished screen is opened only after CallMe returns without throwing,
                    // with an empty protocol since this request produces none.
                    await ManagerFactory.MaintenanceManager.CallMe(_name.Text, _tel.Text);
                    (Activity as BaseActivity).StartFinishedAttendanceScreen(string.Empty, GetString(Resource.String.CallMeMessage), showProtocolArea: true, extraInfoMsg: string.Format(GetString(Resource.String.PersonalizedCallMeMessage), 4) );
                }
                catch (AggregateException ex)
                {
                    // Only AggregateException is handled here; any other exception type leaves
                    // this lambda to MakeRequestAsync.
                    HandleException(ex);
                }
            });
        }

        private void HandleException(AggregateException ex)
        {
            var error = Resources.GetDrawable(Resource.Drawable.TextFieldMessageError);

            // Every inner exception is checked, so several errors can show at once, e.g. NameEmpty
            // plus MobileNumber marks both fields; non-argument exceptions and unknown ParamName
            // values are ignored.
            foreach (var innerEx in ex.InnerExceptions)
            {
                var argumentException = innerEx as ArgumentException;

                if (argumentException != null)
                {
                    switch (argumentException.ParamName)
                    {
                        case "NameEmpty":
                            ShowErrorMessage(_name, _nameMessage, Resource.String.FormMessageEmptyError, error);
                            break;
                        case "MobileNumberEmpty":
                            ShowErrorMessage(_tel, _telMessage, Resource.String.FormMessageEmptyError, error);
                            break;
                        case "MobileNumber":
                            ShowErrorMessage(_tel, _telMessage, Resource.String.FormMessageMobileNumberError, error);
                            break;
                    }
                }
            }
        }

    }
}
