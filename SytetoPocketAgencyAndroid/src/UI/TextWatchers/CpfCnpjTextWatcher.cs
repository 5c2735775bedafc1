/*
 * Formats the watched field with the CPF/CNPJ mask after each edit, and inherits the message
 * hiding and text replacement of FieldTextWatcher.
 */
using Android.Text;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.TextWatchers
{
    public class CpfCnpjTextWatcher : FieldTextWatcher
    {
        public CpfCnpjTextWatcher(EditText field, TextView message)
            : base(field, message)
        { }

        protected override string Mask(string value)
        {
            return Contract.Models.CpfCnpj.Mask.Format(value);
        }
    }
}
