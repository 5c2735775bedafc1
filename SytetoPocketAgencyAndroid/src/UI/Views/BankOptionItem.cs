using System;
using Android.Content;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// A bank of the payment grid; a tap hands the BankOption to the click handler as sender.
    /// </summary>
    public class BankOptionItem : ListItemView<BankOption>
    {
        private BankOption _bankOption;

        public BankOptionItem(Context context, EventHandler itemClick) : base(context)
        {
            Click += (sender, e) => itemClick?.Invoke(_bankOption, e);
        }

        public override void Bind(BankOption bankOption)
        {
            _bankOption = bankOption;
            Show(bankOption.Name, null, bankOption.Image);
        }
    }
}
