/*
 * Supplies the three options of the bill payment dialog as items whose titles are read from string
 * resources.
 */
using System.Collections.Generic;
using Android.Content;

namespace Syteto.PocketAgency.Android.UI
{
    /// <summary>
    /// An option of the bill payment dialog, told apart by its title.
    /// </summary>
    public class BillHistoryPaymentListItem
    {
        public string Title { get; set; }

        public static IList<BillHistoryPaymentListItem> GetAllItems(Context context)
        {
            // Each call builds a new list in a fixed order: bill history, bar code, debt debit.
            return new List<BillHistoryPaymentListItem>
            {
                new BillHistoryPaymentListItem { Title = context.GetString(Resource.String.BlankPaymentDialog_BillHistoryAction) },
                new BillHistoryPaymentListItem { Title = context.GetString(Resource.String.BlankPaymentDialog_ShowBarCodeAction) },
                new BillHistoryPaymentListItem { Title = context.GetString(Resource.String.BlankPaymentDialog_DebtDebitAction) }
            };
        }
    }
}
