/*
 * Shows a BillHistoryPaymentListItem as a list row from the view_bill_history_payment_list_item
 * layout, and writes the item's Title into the row's title text.
 */
using Android.Content;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class BillHistoryPaymentListItemView : GenericListItemView<BillHistoryPaymentListItem>
    {
        private TextView _titleTextView;

        public BillHistoryPaymentListItemView(Context context)
            : base(context)
        {
            Inflate(Context, Resource.Layout.view_bill_history_payment_list_item, this);

            // The title view is found once here and reused on each Bind.
            _titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
        }

        public override void Bind(BillHistoryPaymentListItem option)
        {
            _titleTextView.Text = option.Title;
        }
    }
}
