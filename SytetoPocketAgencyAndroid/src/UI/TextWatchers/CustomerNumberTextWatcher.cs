/*
 * Formats the watched field with the customer-number mask after each edit, and relies on
 * FieldTextWatcher to replace the text only when it changes.
 */
using Android.Text;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.TextWatchers
{
    public class CustomerNumberTextWatcher : FieldTextWatcher
    {
        public CustomerNumberTextWatcher(EditText field, TextView message)
            : base(field, message)
        { }

        protected override string Mask(string value)
        {
            return Contract.Models.CustomerNumber.Mask.Format(value);
        }
    }
}
