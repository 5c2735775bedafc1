/*
 * An EditText that turns typed text into a date. Every text change reparses the text with Format
 * and the invariant culture, then runs the optional validation action. It then either stores the
 * date in Value and raises OnValueChanged, or shows the validation's message as the field error.
 * Subclasses change the pattern by overriding Format.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Exceptions;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// Date field typed as dd/MM/yyyy. A date that parses becomes Value and goes through the
    /// validation action; a FieldException from it is shown on the field and leaves Value null.
    /// </summary>
    public class DatePickerLayoutView : EditText
    {
        protected virtual string Format { get { return "dd/MM/yyyy"; } }

        private Action<DateTime> _validation;

        public DateTime? Value { get; private set; }

        public event EventHandler<DateTime> OnValueChanged;

        public string Title
        {
            get { return Hint; }
            set { Hint = value; }
        }

        public DatePickerLayoutView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The pattern serves as the hint until Title replaces it.
            Hint = Format;
            AfterTextChanged += (sender, e) => SetValue(Text);
        }

        public void SetValidationAction(Action<DateTime> validation)
        {
            _validation = validation;
        }

        public void SetInitialDate(DateTime date)
        {
            // Setting Text fires AfterTextChanged, so the initial date is parsed and validated
            // like typed input.
            Text = date.ToString(Format);
        }

        public void ShowError(int messageResource)
        {
            Error = Context.GetString(messageResource);
        }

        private void SetValue(string text)
        {
            DateTime date;
            // Value and Error are cleared on every change, so text that no longer parses leaves no
            // stale date and no message.
            Value = null;
            Error = null;
            if (!DateTime.TryParseExact(text, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return;
            try
            {
                _validation?.Invoke(date);
                Value = date;
                OnValueChanged?.Invoke(this, date);
            }
            catch (FieldException ex)
            {
                ShowError(ex.MessageResource);
            }
        }
    }
}
