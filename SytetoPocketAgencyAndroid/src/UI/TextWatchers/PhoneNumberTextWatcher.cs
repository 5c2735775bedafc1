/*
 * Formats the watched field with the phone-number mask after each edit, and inherits
 * FieldTextWatcher's clearing and replacement logic.
 */
using Android.Text;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.TextWatchers
{
    public class PhoneNumberTextWatcher : FieldTextWatcher
    {
        public PhoneNumberTextWatcher(EditText field, TextView message)
            : base(field, message)
        { }

        protected override string Mask(string value)
        {
            return Contract.Models.PhoneNumber.Mask.Format(value);
        }
    }
}
