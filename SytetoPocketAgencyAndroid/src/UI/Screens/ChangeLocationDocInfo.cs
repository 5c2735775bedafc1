/*
 * Collects an identity document number and its issuer, then requests a change of location for a
 * facility. Every text change in either field is forwarded to the AfterTextChanged extension. On
 * continue, the two values are validated first, and the request is sent only if validation passes.
 * The request uses the account and facility from the arguments, and on success the
 * finished-attendance screen opens with the returned protocol and a deadline in days. Validation
 * failures that arrive as an AggregateException are mapped back onto the matching field and its
 * message view.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Icon = "@drawable/actionbarchangelocation", Label = "@string/ChangeLocation", ProtocolLabel = "@string/ChangeLocationProtocol")]
    public class ChangeLocationDocInfo : RequestFragment
    {
        EditText _idCardNumber;
        EditText _idCardExpediter;
        View _rootView;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;

            return inflater.Inflate(Resource.Layout.layoutChangingFacility, container, false);
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);
            _rootView = rootView;

            _idCardNumber = rootView.FindViewById<EditText>(Resource.Id.IdCardNumber);
            _idCardExpediter = rootView.FindViewById<EditText>(Resource.Id.IdCardExpediter);
			// Both fields share one handler, and the sender tells which field changed.
			_idCardNumber.TextChanged += EditText_AfterTextChanged;
			_idCardExpediter.TextChanged += EditText_AfterTextChanged;

            var changeButton = rootView.FindViewById<Button>(Resource.Id.changeButton);
            changeButton.SetText(Resource.String.continueText);
            changeButton.Click += RequestService_Click;

            rootView.FindViewById(Resource.Id.warningIcon).Visibility = ViewStates.Visible;
        }

        void EditText_AfterTextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            this.AfterTextChanged(sender as EditText);
        }

        async void RequestService_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before MakeRequestAsync, so invalid input never reaches the service. Its
                // failures are caught below as an AggregateException.
                ManagerFactory.ValidationManager.ValidateDocInfo(_idCardNumber.Text, _idCardExpediter.Text, GetString(Resource.String.ValidationRG));

                await MakeRequestAsync(async () =>
                {
                    var account = GetAccountFromArgument();
                    var facilityJson = Arguments.GetString("FacilityJSON");
                    var facility = JsonConvert.DeserializeObject<Install>(facilityJson);

                    // The document type is passed as the fixed literal "RG". In the call below,
                    // DeadlineHours is turned into whole days by integer division: 72 hours gives
                    // 3, and 36 hours gives 1.
                    var response = await ManagerFactory.MaintenanceManager.ChangeLocation(account, facility, _idCardNumber.Text, _idCardExpediter.Text, "RG");

                    (Activity as BaseActivity).StartFinishedAttendanceScreen(response.Protocol, Label, Icon, Resource.String.ChangeLocationProtocol, Resource.String.attendenceNumberFinishedMessageTitleFragment, null, Resource.String.FacilitiesAddressNotice,
                                                                             facilityJson: facilityJson,
                                                                             deadline: true,
                                                                             deadlineString: string.Format(GetString(Resource.String.deadlineAttendance), response.DeadlineHours.Value / 24),
                                                                             customBackTo: Resource.Drawable.actionbarback);
                });
            }
            catch (AggregateException ex)
            {
                // Only AggregateException is handled here; other exception types are not caught in
                // this handler.
                HandleInterfaceException(ex);
            }
        }

        /// <summary>
        /// Each ParamName must match a view id name, along with a "&lt;name&gt;Message" id for its
        /// text view; each message is shown without the parameter name.
        /// </summary>
        void HandleInterfaceException(AggregateException ex)
        {
            // Records whether focus has already moved, so that only the first failing field
            // receives focus.
            var setFocus = false;

            foreach (ArgumentException argumentException in ex.InnerExceptions)
            {
                // The view ids are resolved at run time from the parameter name. For example, a
                // ParamName of IdCardNumber looks up the ids IdCardNumber and IdCardNumberMessage.
                var editText = _rootView.FindViewById<EditText>(Resources.GetIdentifier(argumentException.ParamName, "id", Activity.PackageName));
                var textView = _rootView.FindViewById<TextView>(Resources.GetIdentifier($"{argumentException.ParamName}Message", "id", Activity.PackageName));
                // The parameter suffix is stripped from the message, so "Required (Parameter
                // 'IdCardNumber')" is shown as "Required".
                this.ShowError(editText, textView, argumentException.Message.Replace($" (Parameter '{argumentException.ParamName}')", string.Empty));

                if (setFocus)
                    continue;

                editText.RequestFocus();
                setFocus = true;
            }
        }
    }
}
