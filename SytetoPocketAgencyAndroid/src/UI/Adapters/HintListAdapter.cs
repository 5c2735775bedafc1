/*
 * Expandable list of hints. Each Hint is a group headed by its Title, and each entry in its Text
 * is a child row. GetGroup and GetChild return null, so the rows reach their data only by indexing
 * the hint list. Groups expand themselves whenever their header is drawn, and child rows can't be
 * selected.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    class HintListAdapter : BaseExpandableListAdapter
    {
        protected Context _context;
        protected IList<Hint> _hints;

        public HintListAdapter(Context context, IList<Hint> hints)
        {
            _context = context;
            _hints = hints;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var view = (convertView ?? new HintListItemChildView(_context)) as HintListItemChildView;

            // The last child of a group gets 20 pixels of bottom padding to space it from the next
            // group. Other rows are reset to 0 because a recycled view may carry padding from an
            // earlier last-child use.
            if (childPosition == GetChildrenCount(groupPosition) -1)
            {
                view.SetPadding(0,0,0,20);
            }
            else
            {
                view.SetPadding(0, 0, 0, 0);
            }
            // Text is enumerated with ElementAt, which walks the sequence up to childPosition
            // unless the underlying collection supports indexing.
            var text = _hints[groupPosition].Text.ElementAt(childPosition);
            view.Bind(text);
            return view;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return _hints[groupPosition].Text.Count();
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            var title = _hints[groupPosition].Title;
            var view = (convertView ?? new HintListItemView(_context)) as HintListItemView;
            view.Bind(title);
            ((ExpandableListView) parent).ExpandGroup(groupPosition);
                return view;
        }

        public override int GroupCount
        {
            get { return _hints.Count; }
        }

        /// <summary>
        /// Stable ids are claimed while ids equal positions, so they hold only while the hint list
        /// doesn't change order.
        /// </summary>
        public override bool HasStableIds
        {
            get { return true; }
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return false;
        }
    }
}
