namespace Syteto.PocketAgency.Android.UI.Screens
{
    using System;
    using System.Collections.Generic;

    using global::Android.Content;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;

    using Syteto.PocketAgency.Android.Extensions;
    using Syteto.PocketAgency.Android.UI.Exceptions;
    using Syteto.PocketAgency.Android.UI.Extensions;
    using Syteto.PocketAgency.Android.UI.Fragments;
    using Syteto.PocketAgency.Android.UI.Resources;
    using Syteto.PocketAgency.Android.UI.Views;
    using Syteto.PocketAgency.Android.Utils;


    using Newtonsoft.Json;

    using Torbevan.C2M2.Data.Model;

    /// <summary>
    /// The incident data screen.
    /// </summary>
    [UI.Fragments.Fragment(
        Label = "@string/DamageReimbursement",
        Icon = "@drawable/ActionBarReimbursement",
        ProtocolLabel = "@string/DamageReimbursementProtocol")]
    public class IncidentDataScreen : RequestFragment
    {
        /// <summary>
        /// The button.
        /// </summary>
        private Button _button;

        /// <summary>
        /// The equipment is fixed radio button.
        /// </summary> 
        private RadioButton _equipmentIsFixed;

        /// <summary>
        /// The equipment is not fixed radio button.
        /// </summary>
        private RadioButton _equipmentIsNotFixed;

        /// <summary>
        /// The is fixed message text view.
        /// </summary>
        private TextView _isFixedMessageTextView;

        /// <summary>
        /// The equipment radio group.
        /// </summary>
        private ViewGroup _equipmentRadioGroup;

        /// <summary>
        /// The incident date picker.
        /// </summary>
        private DatePickerLayoutView _incidentDate;

        /// <summary>
        /// The incident time picker.
        /// </summary>
        private TimePickerLayoutView _incidentTime;

        /// <summary>
        /// The date of the incident.
        /// </summary>
        private DateTime _occurranceDateTime;

        /// <summary>
        /// Setting this before the layout is returned opts the screen into analytics page tracking
        /// by the base fragment.
        /// </summary>
        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.IncidentDataScreen, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            this._button = view.FindViewById<Button>(Resource.Id.Button);
            // The Continue handler is attached before the other views are looked up. It only runs
            // on a later tap, when all fields are already set.
            this._button.Click += this.ContinueButtonClick;

            this._equipmentRadioGroup = view.FindViewById<ViewGroup>(Resource.Id.EquipmentRadioGroup);
            this._equipmentIsFixed = view.FindViewById<RadioButton>(Resource.Id.EquipmentIsFixed);
            this._equipmentIsNotFixed = view.FindViewById<RadioButton>(Resource.Id.EquipmentIsNotFixed);
            this._isFixedMessageTextView = view.FindViewById<TextView>(Resource.Id.IsFixedMessage);

            // Both radio buttons clear the same required-field error, so choosing either answer
            // removes the marker.
            this._equipmentIsFixed.Click += this.RemoveErrorEquipmentIsFixed;
            this._equipmentIsNotFixed.Click += this.RemoveErrorEquipmentIsFixed;

            this._incidentDate = view.FindViewById<DatePickerLayoutView>(Resource.Id.IncidentFault);
            this._incidentTime = view.FindViewById<TimePickerLayoutView>(Resource.Id.IncidentTime);
            // Date range checks run inside the date picker through this callback. The combined
            // date and time check happens in Validate.
            this._incidentDate.SetValidationAction(this.ValidateDate);

            this._incidentDate.Title = this.GetString(Resource.String.IncidentDate);
            this._incidentTime.Title = this.GetString(Resource.String.IncidentTime);

        }

        /// <summary>
        /// Function after click on the button Continue.
        /// </summary>
        /// <param name="sender">
        /// Object that send.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        /// <exception cref="AggregateException">
        /// Exception captured.
        /// </exception>
        private void ContinueButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Get the argument of account
                var account = this.GetAccountFromArgument();

                // Get the argument of FacilityJSON, EquipmentJSON, EquipmentBrand and EquipmentModel
                var facilityJson = this.Arguments.GetString("FacilityJSON");
                // The equipment JSON is forwarded unchanged and is only deserialized on the next
                // screen.
                var equipmentJson = this.Arguments.GetString("EquipmentJSON"); // only to be passed as argument.
                // This key ends with a space. The same spelling is used when writing the extra
                // below and when reading it on the next screen.
                var equipmentBrand = this.Arguments.GetString("EquipmentBrand ");
                var equipmentModel = this.Arguments.GetString("EquipmentModel");
                var equipmentUsageTime = this.Arguments.GetString("EquipmentUsageTime");

                // Validate also fills _occurranceDateTime, so it must run before the ticks are put
                // into the intent.
                this.Validate();
                // This value is read only after validation, which guarantees that one of the two
                // radio buttons is checked.
                var equipmentIsFixed = this._equipmentIsFixed.Checked;

                var intent = new Intent();
                intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(account));
                intent.PutExtra("FacilityJSON", facilityJson);
                intent.PutExtra("EquipmentJSON", equipmentJson);
                intent.PutExtra("EquipmentBrand ", equipmentBrand);
                intent.PutExtra("EquipmentModel", equipmentModel);
                intent.PutExtra("EquipmentUsageTime", equipmentUsageTime);
                // The occurrence is passed as ticks because the extras carry a long. The next
                // screen rebuilds the DateTime from this value.
                intent.PutExtra("OccurrenceDateTime", this._occurranceDateTime.Ticks);
                intent.PutExtra("EquipmentWasRepaired", equipmentIsFixed);
                // The fragment type is set as the intent class name, and StartFragment opens the
                // next screen from it.
                intent.SetClassName(this.Activity, typeof(AdditionalInformationScreen));

                this.StartFragment(intent);
            }
            catch (AggregateException ex)
            {
                this.HandleException(ex);
            }
        }

        /// <summary>
        /// The remove error equipment is fixed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void RemoveErrorEquipmentIsFixed(object sender, EventArgs e)
        {
            this.HideError(this._equipmentRadioGroup, this._isFixedMessageTextView);
        }

        /// <summary>
        /// Verification if the radio button is clicked or not.
        /// </summary>
        /// <returns>
        /// If is click, return true; but if it's not, return false.
        /// </returns>
        private bool IsFixedRadioButtonIsClicked()
        {
            // Both buttons are checked, so the question counts as answered only when one of them
            // is selected.
            return this._equipmentIsFixed.Checked || this._equipmentIsNotFixed.Checked;
        }

        /// <summary>
        /// The validate date.
        /// </summary>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <exception cref="FieldException">
        /// The <see cref="FieldException"/>.
        /// </exception>
        public void ValidateDate(DateTime date)
        {
            // The time part is dropped before comparing, so any moment today passes the future
            // check. A time later today is rejected by Validate instead.
            date = date.Date;

            // DateTime.Now is compared with a midnight value. Because of that, only days after
            // today fail this check.
            if (date > DateTime.Now)
            {
                throw new FieldException(Resource.String.DateAfterDayOfAttendance);
            }

            // The lower bound is inclusive: with today on day 100, day 10 is accepted and day 9 is
            // rejected.
            if (date < DateTime.Today.AddDays(-90))
            {
                throw new FieldException(Resource.String.DateDayOfAttendance);
            }
        }

        /// <summary>
        /// Function to manage the exceptions captured. Each exception has a specified function.
        /// </summary>
        /// <param name="ex">
        /// All exceptions captured previously.
        /// </param>
        private void HandleException(AggregateException ex)
        {
            // The icon is loaded once per call, even though the field errors shown here do not use
            // it.
            var drawable = this.Resources.GetDrawable(Resource.Drawable.ErrorIcon);

            // Each inner entry is matched by its paramName. Entries with an unknown name or
            // another exception type are silently ignored.
            foreach (var innerException in ex.InnerExceptions)
            {
                var argumentException = innerException as ArgumentException;
                if (argumentException != null)
                {
                    string paramName = argumentException.ParamName;

                    switch (paramName)
                    {
                        case "EquipmentIsFixedInvalid":
                            this.ShowError(this._equipmentRadioGroup, this._isFixedMessageTextView, Resource.String.RequiredField);
                            break;
                        case "IncidentDateInvalid":
                            this._incidentDate.ShowError(Resource.String.RequiredField);
                            break;
                        case "IncidentTimeRequired":
                            this._incidentTime.ShowError(Resource.String.RequiredField);
                            break;
                        case "IncidentTimeInvalid":
                            this._incidentTime.ShowError(Resource.String.IncidentTimeInvalid);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This function check data in each field of the form.
        /// </summary>
        ///<exception cref="AggregateException">
        ///   List with the fields errors.
        /// </exception>
        private void Validate()
        {
            // All fields are checked before anything is thrown, so one tap reports every missing
            // or invalid field together.
            IList<Exception> exceptions = new List<Exception>();

            if (!this.IsFixedRadioButtonIsClicked())
            {
               exceptions.Add(new ArgumentException(message: "Argument is invalid.", paramName: "EquipmentIsFixedInvalid"));
            }

            // The combined check needs both values. When either one is missing, only the missing
            // ones are reported instead.
            if (this._incidentDate.Value != null && this._incidentTime.Value != null)
            {
                // The occurrence is built as the picked date plus the picked hour and minute, and
                // seconds are dropped. For example, a date at midnight with a time of 14:30 gives
                // 14:30 that day.
                this._occurranceDateTime = this._incidentDate.Value.Value;
                this._occurranceDateTime = this._occurranceDateTime.AddHours(this._incidentTime.Value.Value.Hour);
                this._occurranceDateTime = this._occurranceDateTime.AddMinutes(this._incidentTime.Value.Value.Minute);
                // Here the full date and time are compared, which catches a time later today that
                // ValidateDate allows.
                if (this._occurranceDateTime > DateTime.Now)
                {
                    exceptions.Add(new ArgumentException(message: "Argument is invalid.", paramName: "IncidentTimeInvalid"));
                }
            }
            else
            {
                if (this._incidentDate.Value == null)
                {
                    exceptions.Add(new ArgumentException(message: "Argument is invalid.", paramName: "IncidentDateInvalid"));
                }

                if (this._incidentTime.Value == null)
                {
                    exceptions.Add(new ArgumentException(message: "Argument is invalid.", paramName: "IncidentTimeRequired"));
                }
            }

            // Only a non-empty list is thrown, so a valid form falls through to navigation.
            if (exceptions.Count != 0)
            {
                throw new AggregateException(exceptions);
            }
        }
}
}
