/*
 * Adapts a list of due-date days the same way as the bank options. Each row is a DueDateDayItem,
 * either recycled or created with the click handler, and bound to the day at its position. The
 * constructor picks the current day once, so later changes to the list do not update it. GetItem
 * returns null and all ids are 0.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Views;
using Android.Widget;

using Torbevan.C2M2.Data.Model;

using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Android.UI.Views;
using System;

namespace Syteto.PocketAgency.Android.UI.Screens.AccountDebit
{
    public class DueDateAdapter : BaseAdapter
    {
        private Activity _context;
        private IList<DueDateDay> _dateList;
        public DueDateDay _currentDay { get; private set; }
        private EventHandler _eventItemClick;

        public DueDateAdapter(Activity context, IList<DueDateDay> dateList, EventHandler eventItemClick = null)
        {
            _context = context;
            _dateList = dateList;
            _eventItemClick = eventItemClick;
            // The first day flagged IsCurrent wins, so days 5, 10 and 15 with 10 flagged give 10.
            // If no day is flagged, or the list is empty, a placeholder with Day 0 is used, so
            // _currentDay is never null.
            this._currentDay = _dateList.FirstOrDefault(d => d.IsCurrent) ?? new DueDateDay { Day = 0 };
        }

        public override int Count
        {
            get
            {
                return _dateList.Count;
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
            DueDateDay dueDateDay = _dateList[position];
            var view = (convertView ?? new Views.DueDateDayItem(_context, _eventItemClick)) as Views.DueDateDayItem;
            view.Bind(dueDateDay);
            return view;
        }
    }
}
