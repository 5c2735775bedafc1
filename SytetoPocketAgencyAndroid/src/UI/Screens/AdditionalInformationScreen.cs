/*
 * Collects the last inputs of the damage-reimbursement request, a damage cause chosen from a
 * spinner and free-text notes, then submits them. The earlier answers arrive through the
 * fragment's Arguments bundle. On a button tap, the form is validated and the submission runs
 * inside MakeRequestAsync. Validation and request errors both end in HandleException, which
 * matches each ArgumentException's ParamName to a field and shows an error there. The _exceptions
 * list is shared: Validate replaces it on each tap, and the click handler appends to it.
 */
namespace Syteto.PocketAgency.Android.UI.Screens
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;

    using Syteto.PocketAgency.Android.Extensions;
    using Syteto.PocketAgency.Android.UI.Activities;
    using Syteto.PocketAgency.Android.UI.Fragments;
    using Syteto.PocketAgency.Android.UI.Resources;
    using Syteto.PocketAgency.Android.Utils;

    using Newtonsoft.Json;
    using Syteto.PocketAgency.Android.UI.Adapters;

    using Torbevan.C2M2.Data.Model;

    using Fragment = global::Android.Support.V4.App.Fragment;

    /// <summary>
    /// The additional information screen.
    /// </summary>
    [UI.Fragments.Fragment(
        Label = "@string/DamageReimbursement",
        Icon = "@drawable/ActionBarReimbursement",
        ProtocolLabel = "@string/DamageReimbursementProtocol")]
    public class AdditionalInformationScreen : RequestFragment
    {
        /// <summary>
        /// The additional information.
        /// </summary>
        private EditText _additionalInformation;

        /// <summary>
        /// The request service.
        /// </summary>
        private Button _requestService;

        /// <summary>
        /// The damage cause spinner.
        /// </summary>
        private Spinner _damageCauseSpinner;

        /// <summary>
        /// The damage cause message text view.
        /// </summary>
        private TextView _damageCauseMessageTextView;

        /// <summary>
        /// The exceptions of the validations.
        /// </summary>
        private IList<Exception> _exceptions;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The flag is set before inflating so that it is in place when the base class
            // continues with this view.
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.AdditionalInformation, null);
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            // Views are looked up from rootView, the view returned by OnInflateLayout, so these
            // IDs must exist in the AdditionalInformation layout.
            this._additionalInformation = rootView.FindViewById<EditText>(Resource.Id.AdditionalInformation);
            this._requestService = rootView.FindViewById<Button>(Resource.Id.RequestService);
            this._damageCauseSpinner = rootView.FindViewById<Spinner>(Resource.Id.DamageCauseSpinner);
            this._damageCauseMessageTextView = rootView.FindViewById<TextView>(Resource.Id.DamageCauseMessage);

            // Create ArrayAdapter using the string array and a default spinner layout
            var adapter = ArrayAdapter.CreateFromResource(this.Activity, Resource.Array.DamageCause, global::Android.Resource.Layout.SimpleSpinnerItem);

            // Specify the layout to use when the list of choices appears
            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);

            // Apply the adapter to the spinner
            this._damageCauseSpinner.Adapter = new NothingSelectedSpinnerAdapter(adapter, Resource.Layout.DamageCauseSpinnerNothingSelected, this.Activity);

            // The handler is only attached after the spinner and text fields are assigned, so a
            // tap can never reach Validate with null views.
            this._requestService.Click += this.RequestServiceClick;
        }

        /// <summary>
        /// The request service click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private async void RequestServiceClick(object sender, EventArgs e)
        {
            // Validation runs first, so an invalid form throws before MakeRequestAsync and no
            // request is made.
            try
            {
                this.HideKeyboard();
                this.Validate();

                // ViewButtonClickAsync is passed as a lambda, so MakeRequestAsync decides when the
                // submission runs rather than starting it here.
                await this.MakeRequestAsync(() => { return this.ViewButtonClickAsync();});
            }
            catch (AggregateException ex)
            {
                // This catch receives the validation failure from Validate and any
                // AggregateException that the request path raises.
                this.HandleException(ex);
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException from the request path is added to the list from the last
                // Validate call, which is empty when validation passed. HandleException then
                // treats it like a validation error, but it only acts on the ParamName
                // "DamageCauseEmpty".
                this._exceptions.Add(ex);
                this.HandleException(new AggregateException(this._exceptions));
            }
        }

        /// <summary>
        /// The view button click async.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        private async Task ViewButtonClickAsync()
        {
            // Get the argument of account
            var account = this.GetAccountFromArgument();

            // Get the argument of facility
            var facilityJson = this.Arguments.GetString("FacilityJSON");
            // The raw facilityJson string is kept as well, because StartFinishedAttendanceScreen
            // is given the string and not the Install object.
            var facility = JsonConvert.DeserializeObject<Install>(facilityJson);

            // Get the argument of EquipmentJSON, EquipmentBrand, EquipmentModel and EquipmentWasRepaired
            var equipment = JsonConvert.DeserializeObject<Equipment>(this.Arguments.GetString("EquipmentJSON"));
            // The key, including its trailing space, is the same one IncidentDataScreen writes.
            // Changing either side alone would make this lookup return null.
            var equipmentBrand = this.Arguments.GetString("EquipmentBrand ");
            var equipmentModel = this.Arguments.GetString("EquipmentModel");
            var equipmentUsageTime = this.Arguments.GetString("EquipmentUsageTime");
            // IncidentDataScreen stores the occurrence time as DateTime.Ticks, and this
            // constructor rebuilds the same value from them. For example, 0 ticks gives 0001-01-01
            // 00:00.
            var occurrenceDateTime = new DateTime(this.Arguments.GetLong("OccurrenceDateTime"));
            var equipmentWasRepaired = this.Arguments.GetBoolean("EquipmentWasRepaired");

            // Get the selected Damage Cause
            var damageCause = this._damageCauseSpinner.SelectedItem.ToString();

            // Create new attendance
             var attendance = await ManagerFactory.MaintenanceManager.DamageReimbursement(account, facility, equipment, equipmentModel, equipmentBrand, equipmentUsageTime, occurrenceDateTime, equipmentWasRepaired, this._additionalInformation.Text, damageCause);
                
            (this.Activity as BaseActivity).StartFinishedAttendanceScreen(
               attendance.Protocol,
                this.Label,
                this.Icon,
               Resource.String.AttendanceDamageReimbursementMessage,
                Resource.String.AttendanceDamageReimbursementTitle,
                null,
                Resource.String.AttendanceDamageReimbursementNote,
                null,
               facilityJson,
               true,
               this.GetString(Resource.String.AttendanceDamageReimbursementMarker),
               Resource.Drawable.ActionBarReimbursementMarker,
               null,
               null);                
        }

        /// <summary>
        /// The validate.
        /// </summary>
        ///  <exception cref="AggregateException">
        /// The <see cref="AggregateException"/>.
        /// </exception>
        public void Validate()
        {
            // The list is replaced on every validation so errors from an earlier tap are not
            // reported again.
            this._exceptions = new List<Exception>();

            ////Check damage cause
            if (this._damageCauseSpinner.SelectedItem == null)
            {
               // A null SelectedItem counts as no damage cause chosen. The ParamName
               // "DamageCauseEmpty" is the key HandleException uses to show the error under the
               // damage cause field.
               this._exceptions.Add(new ArgumentException(message: "Argument is invalid.", paramName: "DamageCauseEmpty"));
            }

            // All checks add to the list before this point, so one throw reports every failing
            // field at once.
            if (this._exceptions.Count != 0)
            {
                throw new AggregateException(this._exceptions);
            }
        }

        /// <summary>
        /// The handle exception.
        /// </summary>
        /// <param name="ex">
        /// The ex.
        /// </param>
        private void HandleException(AggregateException ex)
        {
            // The icon is loaded once and reused for each error shown in the loop.
            var drawable = this.Resources.GetDrawable(Resource.Drawable.ErrorIcon);            

            // Inner exceptions that are not ArgumentException are skipped, as are
            // ArgumentExceptions whose ParamName matches no case, so they show no message.
            foreach (var innerException in ex.InnerExceptions)
            {
                var argumentException = innerException as ArgumentException;
                if (argumentException != null)
                {
                    string paramName = argumentException.ParamName;
                    switch (paramName)
                    {
                        case "DamageCauseEmpty":
                         // The first argument is null and only the message view and icon are
                         // given, so the error appears in the damage cause message text view.
                         this.ShowErrorMessage(null, this._damageCauseMessageTextView, Resource.String.RequiredField, drawable);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
}
}
