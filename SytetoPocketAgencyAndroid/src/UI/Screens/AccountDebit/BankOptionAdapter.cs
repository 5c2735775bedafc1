/*
 * Adapts a list of bank options to a grid. Count follows the list, and GetView reuses a recycled
 * BankOptionItem or creates one wired to the click handler, then binds the option at that
 * position. Item lookup is not used: GetItem returns null and every id is 0.
 */
using System.Collections.Generic;

using Android.App;
using Android.Views;
using Android.Widget;
using System;

namespace Syteto.PocketAgency.Android.UI.Screens.AccountDebit
{
    public class BankOptionAdapter : BaseAdapter
    {
        private Activity _context;
        private IList<BankOption> _bankList;
        private EventHandler _eventItemClick;

        public BankOptionAdapter(Activity context, IList<BankOption> bankList, EventHandler eventItemClick = null)
        {
            _context = context;
            _bankList = bankList;
            _eventItemClick = eventItemClick;
        }

        public override int Count
        {
            get
            {
                return _bankList.Count;
            }
        }
            
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var bankOption = _bankList[position];
            // A recycled view keeps the click handler it was built with; only the bound option
            // changes.
            var view = (convertView ?? new Views.BankOptionItem(_context, _eventItemClick)) as Views.BankOptionItem;
            view.Bind(bankOption);
            return view;
        }
    }
}
