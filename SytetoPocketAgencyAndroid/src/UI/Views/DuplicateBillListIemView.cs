/*
 * Shows a Debt in the duplicate-bill list as a row from view_duplicate_bill_list_item. The title
 * is the debt's period, written as an uppercase month and year in the pt-BR culture.
 */
using Android.Content;
using Android.Widget;
using System.Globalization;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class DuplicateBillListIemView : GenericListItemView<Debt>
    {
        private TextView _titleTextView;

        public DuplicateBillListIemView(Context context) : base(context)
        {
            Inflate(Context, Resource.Layout.view_duplicate_bill_list_item, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
        }

        public override void Bind(Debt debt)
        {
            _titleTextView.Text = debt.Period.ToString("MMMM yyyy", new CultureInfo("pt-BR")).ToUpper();

        }
    }
}
