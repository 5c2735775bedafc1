/*
 * Formats the watched field with the mobile-number mask after each edit, and inherits
 * FieldTextWatcher's message hiding and text replacement.
 */
using Android.Text;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.TextWatchers
{
    public class MobileNumberTextWatcher : FieldTextWatcher
    {
        public MobileNumberTextWatcher(EditText field, TextView message)
            : base(field, message)
        { }

        protected override string Mask(string value)
        {
            return Contract.Models.MobileNumber.Mask.Format(value);
        }
    }
}
