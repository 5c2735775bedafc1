/*
 * Base for list rows that are LinearLayouts; a subclass inflates its layout and fills it from one
 * item of type T in Bind.
 */
using Android.Content;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public abstract class GenericListItemView<T> : LinearLayout
    {
        public abstract void Bind(T item);

        public GenericListItemView(Context context) : base(context) { }
    }
}
