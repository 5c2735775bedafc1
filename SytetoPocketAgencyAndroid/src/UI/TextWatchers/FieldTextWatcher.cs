/*
 * Watches an EditText and, after each edit, hides the linked message view, removes the field's
 * compound drawables and rewrites the text through Mask. Subclasses supply the format by
 * overriding Mask; this base version leaves text unchanged. Only AfterTextChanged does any work,
 * and the other two callbacks are empty.
 */
using Android.Text;
using Android.Widget;
using Java.Lang;

namespace Syteto.PocketAgency.Android.UI.TextWatchers
{
    public class FieldTextWatcher : Java.Lang.Object, global::Android.Text.ITextWatcher
    {
        protected EditText _field;
        protected TextView _message;

        public FieldTextWatcher(EditText field, TextView message)
        {
            _field = field;
            _message = message;
        }

        public void AfterTextChanged(IEditable s)
        {
            _message.Visibility = global::Android.Views.ViewStates.Gone;
            _field.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            var newText = Mask(s.ToString());

            // Replacing the text fires AfterTextChanged again. This equality check ends that loop
            // once the masked text equals the current text.
            if (_field.Text == newText) return;

            // The whole editable content is swapped for the masked string, from index 0 to its
            // full length.
            s.Replace(0, s.Length(), new Java.Lang.String(newText));
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        /// <summary>
        /// By default the text is returned unchanged, so a plain FieldTextWatcher only clears the
        /// message and drawables.
        /// </summary>
        protected virtual string Mask(string value)
        {
            return value;
        }
    }
}
