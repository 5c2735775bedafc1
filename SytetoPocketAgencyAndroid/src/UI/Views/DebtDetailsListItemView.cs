using System;
using Android.Content;
using Syteto.PocketAgency.Android.UI.Screens;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// A bill with its value and due date; tapping it pays the bill through PayAction.
    /// </summary>
    public class DebtDetailsListItemView : ListItemView<DebtDetailsListItem>
    {
        public static Action<Debt> PayAction { get; set; }

        private Debt _bill;

        public DebtDetailsListItemView(Context context) : base(context)
        {
            Click += (sender, e) => PayAction?.Invoke(_bill);
        }

        public override void Bind(DebtDetailsListItem item)
        {
            _bill = item.Bill;
            Show(item.Title, string.Format("{0} - {1}", item.Value, item.DueDate));
        }
    }
}
