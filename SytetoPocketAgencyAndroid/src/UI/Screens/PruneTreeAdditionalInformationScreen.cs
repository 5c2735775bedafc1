/*
 * Form that collects a geographic reference for a tree pruning request. Continue runs
 * ProcessRequestAsync through MakeRequestAsync, which hides the keyboard and checks the field. It
 * then reads the account, the facility and the new address from the arguments and sends the
 * request to the maintenance manager. Finally it opens the finished screen with the protocol and
 * the deadline in days. A failed check is an ArgumentException whose ParamName is a key, gathered
 * in an AggregateException. HandleException maps that key to a message under the field.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Managers;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Icon = "@drawable/actionbarprunetree", Label = "@string/PruneTree", ProtocolLabel = "@string/PruneTreeProtocol")]
    public class PruneTreeAdditionalInformationScreen : RequestFragment
    {
        private EditText _geographicReference;
        private TextView _geographicReferenceMessageTextView;
        private IMaintenanceManager _manager;
        private View _rootView;

        private Button _continueButton;
        /// <summary>
        /// Shared between Validate, which creates a new list on every call, and the
        /// ArgumentException handler, which adds to that list.
        /// </summary>
        private IList<Exception> _exceptions;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _manager = ManagerFactory.MaintenanceManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.fragment_prune_tree_additional_information, null);
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            _rootView = rootView;

            _geographicReference = rootView.FindViewById<EditText>(Resource.Id.geographicReference);
            _geographicReferenceMessageTextView =
                rootView.FindViewById<TextView>(Resource.Id.geographicReferenceMessageTextView);
            _geographicReference.AddTextChangedListener(new FieldTextWatcher(_geographicReference, _geographicReferenceMessageTextView));


            _continueButton = rootView.FindViewById<Button>(Resource.Id.continueButton);

            _continueButton.Click += ContinueClick;
        }

        private async void ContinueClick(object sender, EventArgs e)
        {
            await MakeRequestAsync(ProcessRequestAsync);
        }

        private async Task ProcessRequestAsync()
        {

            try
            {
                HideKeyboard();

                // Throws an AggregateException if the field fails the check, so no request is
                // sent.
                Validate();
                var account = GetAccountFromArgument();

                var facilityJson = Arguments.GetString("FacilityJSON");

                var facility = Newtonsoft.Json.JsonConvert.DeserializeObject<Install>(facilityJson);

                // The "NewAddress" argument holds the address as JSON, and it is sent together
                // with the typed reference.
                var address = Newtonsoft.Json.JsonConvert.DeserializeObject<AddressDetailed>(Arguments.GetString("NewAddress"));

                var attendance = await _manager.RequestPruneTree(account, facility, address, _geographicReference.Text);

                (Activity as BaseActivity).StartFinishedAttendanceScreen(attendance.Protocol ?? string.Empty, Label, Icon, Resource.String.PruneTree, null, null, Resource.String.EnergyDistribution, null, facilityJson, true, String.Format(GetString(Resource.String.PruneTreeFinishMessage), attendance.DeadlineHours.Value / 24));
            }
            catch (AggregateException ae)
            {
                HandleException(ae);
            }
            catch (ArgumentException ae)
            {
                // Adds the exception to the list from the last Validate call, so it is reported
                // together with any earlier failures.
                _exceptions.Add(ae);
                HandleException(new AggregateException(_exceptions));
            }

        }

        /// <summary>
        /// Only ArgumentExceptions are handled, matched by ParamName. Any other inner exception, or
        /// an unknown key, is skipped without a message.
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            var warningDrawable = Resources.GetDrawable(Resource.Drawable.warning);

            foreach (var item in ex.InnerExceptions)
            {
                var argumentException = item as ArgumentException;

                if (argumentException == null)
                    continue;

                switch (argumentException.ParamName)
                {
                    // Must match the key that Validate uses for this field.
                    case "GeographicReferenceEmpty":
                        ShowErrorMessage(_geographicReference, _geographicReferenceMessageTextView, Resource.String.CantBlank, warningDrawable);
                        break;
                }
            }
        }

        public void Validate()
        {
            _exceptions = new List<Exception>();
            // Only an exactly empty string fails, so text made only of spaces passes.
            if (_geographicReference.Text == string.Empty)
            {
                _exceptions.Add(new ArgumentException("Argument is invalid.", "GeographicReferenceEmpty"));
            }

            // The method gathers every failure before it throws, so a single exception carries all
            // of them to HandleException.
            if (_exceptions.Count > 0)
            {
                throw new AggregateException(_exceptions);
            }
        }
    }
}
