/*
 * Shows a Debt as a list row, with its period written as an uppercase month and year in the pt-BR
 * culture. The row's image container is hidden when the row is built.
 */
using Android.Content;
using Android.Widget;
using System.Globalization;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class BillHistoryListIemView : GenericListItemView<Debt>
    {
        /// <summary>
        /// This field is protected so derived rows can show the image container again.
        /// </summary>
        protected LinearLayout _imageView;

        public BillHistoryListIemView(Context context) : base(context)
        {
            Inflate(Context, Resource.Layout.view_bill_history_list_item, this);

            _imageView = FindViewById<LinearLayout>(Resource.Id.imageView);
            _imageView.Visibility = global::Android.Views.ViewStates.Gone;
        }

        public override void Bind(Debt bill)
        {
            // The title view is looked up on every Bind call rather than kept in a field.
            FindViewById<TextView>(Resource.Id.titleTextView).Text = bill.Period.ToString("MMMM yyyy", new CultureInfo("pt-BR")).ToUpper();
        }
    }
}
