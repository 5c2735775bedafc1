/*
 * Adapter for the attendance list, with an optional cap and a text search. It keeps the full list
 * in _allAttendances and the shown list in _attendances. CreateList copies a list and, when a
 * positive maxNumber was given, cuts it to that many items. Setting Data rebuilds the shown list.
 * Filter replaces it with the items whose title or description contains the query, compared in
 * lower case with accents removed.
 */
using System.Collections.Generic;
using System.Linq;
using Syteto.PocketAgency.Contract;
using Android.App;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.Views;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class AttendanceListAdapter : BaseAdapter<AttendanceListItem>
    {
        protected Activity _context;

        protected IList<AttendanceListItem> _attendances;

        protected IList<AttendanceListItem> _allAttendances;

        /// <summary>
        /// Null means no cap. The constructor sets it only for a positive maxNumber, so 0 or less
        /// shows every item.
        /// </summary>
        protected int? _maxNumber = null;

        /// <summary>
        /// The header count is read once, at construction; headers added to the ListView later are
        /// not counted.
        /// </summary>
        protected int _headersCount;

        public int VisibleItems
        {
            get
            {
                if (_attendances != null)
                    return _attendances.Count;

                return 0;
            }
        }

        public IList<AttendanceListItem> Data
        {
            get
            {
                return _allAttendances;
            }
            set
            {
                _allAttendances = value;
                _attendances = CreateList(_allAttendances);
                NotifyDataSetChanged();
            }
        }

        public AttendanceListAdapter(Activity context, ListView listView, IList<AttendanceListItem> attendances) : this(context, listView, attendances, 0) { }

        public AttendanceListAdapter(Activity context, ListView listView, IList<AttendanceListItem> attendances, int maxNumber)
        {
            _context = context;
            _headersCount = listView.HeaderViewsCount;

            if(maxNumber > 0)
                _maxNumber = maxNumber;

            _allAttendances = attendances;
            _attendances = CreateList(_allAttendances);
        }

        public override int Count
        {
            get
            {
                return _attendances.Count;
            }
        }

        public override AttendanceListItem this[int position]
        {
            get
            {
                // The indexer takes a ListView position and subtracts the headers: with 1 header,
                // position 3 reads _attendances[2].
                return _attendances[position - _headersCount];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var attendance = _attendances[position];
            // Reuses a recycled row when there is one, otherwise builds a new
            // AttendanceListItemView; either way Bind fills it with this item.
            var cell = (convertView ?? new AttendanceListItemView(_context)) as AttendanceListItemView;
            cell.Bind(attendance);
            
            return cell;
        }

        public bool Filter(string query)
        {
            IList<AttendanceListItem> filteredAttendances = _allAttendances;

            // An empty or null query shows _allAttendances itself, without the cap. A non-empty
            // query is searched and then capped by CreateList.
            if (!string.IsNullOrEmpty(query))
            {
                var attendancesFiltered = FilterAttendance(_allAttendances, query);
                filteredAttendances = CreateList(attendancesFiltered);
            }

            _attendances = filteredAttendances;
            NotifyDataSetChanged();

            return true;
        }

        private IList<AttendanceListItem> CreateList(IList<AttendanceListItem> list)
        {
            IList<AttendanceListItem> filteredAttendances;

            if (!_maxNumber.HasValue)
                filteredAttendances = list;
            else
            {
                filteredAttendances = list.Take(_maxNumber.Value).ToList();
            }

            // Returns a new list, so later changes to the source list do not change what the
            // adapter shows.
            return new List<AttendanceListItem>(filteredAttendances);
        }

        private IList<AttendanceListItem> FilterAttendance(IList<AttendanceListItem> attendances, string searchText)
        {
            var criteria = searchText.ToLower();
            var textWithoutAccents = Syteto.PocketAgency.Contract.StringHelper.RemoveAccents(criteria);

            // A query of only spaces returns every item, as a copy, which Filter then caps.
            if (string.IsNullOrWhiteSpace(criteria))
                return attendances.ToList();
            
            // The query is lower-cased before accents are removed, and each title and description
            // has accents removed before it is lower-cased. Contains then compares the two.
            return attendances.Where(a => Syteto.PocketAgency.Contract.StringHelper.RemoveAccents(a.Title).ToLower().Contains(textWithoutAccents) || Syteto.PocketAgency.Contract.StringHelper.RemoveAccents(a.Description).ToLower().Contains(textWithoutAccents)).ToList();
        }
    }
}
