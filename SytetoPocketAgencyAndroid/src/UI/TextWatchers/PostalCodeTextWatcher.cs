/*
 * Formats the watched field with the postal-code mask after each edit. It also exposes a
 * PostalCode instance that is created empty in the constructor.
 */
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.TextWatchers
{
    public class PostalCodeTextWatcher : FieldTextWatcher
    {
        public PostalCodeTextWatcher(EditText field, TextView message)
            : base(field, message)
        {
            PostalCodeInstance = new PostalCode();
        }

        protected override string Mask(string value)
        {
            return Contract.Models.PostalCode.Mask.Format(value);
        }

        /// <summary>
        /// This property is set only in the constructor; the masking in this class neither reads
        /// nor updates it.
        /// </summary>
        public PostalCode PostalCodeInstance { get; private set; }
    }
}
