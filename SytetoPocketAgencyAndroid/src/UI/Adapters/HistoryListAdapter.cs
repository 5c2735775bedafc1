/*
 * Supplies attendance rows to a ListView. GetView reads each record through the indexer, reuses
 * the recycled row or builds a new HistoryListItemView, and binds the record to it. Filter passes
 * the query and filter to FilterAttendance and then refreshes the list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Service;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    /// <summary>
    /// Keeps the full list in _allAttendances; Filter swaps the visible subset in _attendances and
    /// never changes the full list.
    /// </summary>
    public class HistoryListAdapter : BaseAdapter<Attendance>
    {
        protected Activity _context;
        protected IList<Attendance> _attendances;
        protected IList<Attendance> _allAttendances;
        protected int _headersCount;

        /// <summary>
        /// Returns 0 while the visible list is null, where Count would throw instead.
        /// </summary>
        public int VisibleItems
        {
            get
            {
                if (_attendances != null)
                {
                    return _attendances.Count;
                }
                return 0;
            }
        }

        public HistoryListAdapter(Activity context, ListView listView, IList<Attendance> attendances)
        {
            _context = context;
            _allAttendances = attendances;
            // The visible list starts as the caller's own list object, not a copy, so until the
            // first Filter both fields point to the same list.
            _attendances = _allAttendances;
            // The header count is stored but never used when indexing.
            _headersCount = listView.HeaderViewsCount;
        }

        public override Attendance this[int position]
        {
            get { return _attendances[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return _attendances.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var attendance = this[position];
            var view = (convertView ?? new HistoryListItemView(_context)) as HistoryListItemView;
            view.Bind(attendance);
            return view;
        }

        /// <summary>
        /// Always returns true, whether or not anything matched.
        /// </summary>
        public bool Filter(string query, Torbevan.C2M2.Data.Model.Filter filter)
        {
            // Each call starts from the full list, not from the previous result, so a second query
            // replaces the first rather than narrowing it.
            _attendances = _allAttendances.FilterAttendance(filter, query);
            NotifyDataSetChanged();
            return true;
        }
    }
}
