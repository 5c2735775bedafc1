/*
 * Base for request screens that ask for a period. It checks each date against today and a 30-day
 * limit before the subclass's own BaseValidation, hides field messages on demand, and on submit
 * validates both dates and both period choices together. ValidateDates and ValidateDatesEnd have
 * the Action<DateTime> shape that DatePickerLayoutView.SetValidationAction takes, and subclasses
 * supply the views and the error resources.
 */
using System;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Exceptions;
using Syteto.PocketAgency.Android.UI.Views;

namespace Syteto.PocketAgency.Android.UI.Fragments
{
    /// <summary>
    /// Request for a period: a start and an end date, each in the morning or the afternoon. A date
    /// must be within the next 30 days and pass the screen's BaseValidation.
    /// </summary>
    public abstract class PeriodRequestFragment : RequestFragment
    {
        /// <summary>
        /// Validate reads all of these views, so they must be assigned before it runs.
        /// </summary>
        protected DatePickerLayoutView StartDate;
        protected DatePickerLayoutView EndDate;
        protected ViewGroup StartRadioGroup;
        protected ViewGroup EndRadioGroup;
        protected RadioButton StartPeriodMorning;
        protected RadioButton StartPeriodAfternoon;
        protected RadioButton EndPeriodMorning;
        protected RadioButton EndPeriodAfternoon;
        protected TextView StartPeriodMessageTextView;
        protected TextView EndPeriodMessageTextView;

        protected abstract void BaseValidation(DateTime selectedDate);

        protected abstract int PastDateErrorResource();

        protected abstract int DateAfter30dayErrorResource();

        protected void ValidateDates(DateTime selectedDate)
        {
            // Only the day counts: DateTime.Now.Date drops the time, so today passes and yesterday
            // throws PastDate.
            if (selectedDate.Date < DateTime.Now.Date)
                throw new FieldException("PastDate", PastDateErrorResource());
            // Today plus 30 days passes (TotalDays is 30), while today plus 31 throws
            // DateAfter30day.
            if ((selectedDate.Date - DateTime.Now.Date).TotalDays > 30)
                throw new FieldException("DateAfter30day", DateAfter30dayErrorResource());
            BaseValidation(selectedDate);
        }

        protected void ValidateDatesEnd(DateTime selectedDate)
        {
            ValidateDates(selectedDate);
        }

        /// <summary>
        /// Has the EventHandler&lt;DateTime&gt; shape of DatePickerLayoutView.OnValueChanged.
        /// Setting EndDate's text runs EndDate's own parsing and validation.
        /// </summary>
        protected void SetEndDateInitialDate(object sender, DateTime date)
        {
            EndDate.SetInitialDate(date);
        }

        protected void RemoveErrorStartDate(object sender, EventArgs e)
        {
            StartPeriodMessageTextView.Visibility = ViewStates.Gone;
        }

        protected void RemoveErrorEndDate(object sender, EventArgs e)
        {
            EndPeriodMessageTextView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Marks every missing or invalid date and period, then throws the first FieldException.
        /// </summary>
        protected void Validate()
        {
            // All four checks run before Array.Find, so every bad field is marked at once. The
            // exception thrown is the first in the order start date, end date, start period, end
            // period.
            var first = Array.Find(new[]
            {
                Check(StartDate, ValidateDates),
                Check(EndDate, ValidateDatesEnd),
                CheckPeriod(StartPeriodMorning, StartPeriodAfternoon, StartPeriodMessageTextView),
                CheckPeriod(EndPeriodMorning, EndPeriodAfternoon, EndPeriodMessageTextView)
            }, e => e != null);
            if (first != null)
                throw first;
        }

        private FieldException Check(DatePickerLayoutView date, Action<DateTime> validation)
        {
            try
            {
                // A date that was typed but rejected by the field's own validation also leaves
                // Value null, so it is reported here as required.
                if (date.Value == null)
                    throw new FieldException("RequiredField", Resource.String.RequiredField);
                validation(date.Value.Value);
                return null;
            }
            catch (FieldException ex)
            {
                date.ShowError(ex.MessageResource);
                return ex;
            }
        }

        private FieldException CheckPeriod(RadioButton morning, RadioButton afternoon, TextView message)
        {
            if (morning.Checked || afternoon.Checked)
                return null;
            message.Text = GetString(Resource.String.RequiredField);
            message.Visibility = ViewStates.Visible;
            return new FieldException("RequiredField", Resource.String.RequiredField);
        }
    }
}
