/*
 * Lists Install records with an optional limit on how many are shown. Filtering is by substring of
 * the Id. The adapter keeps the full data and a visible list built by CreateList, which copies at
 * most the limit. The Data setter and Filter both rebuild the visible list from the full data and
 * then notify the view, so filtering always starts from the whole set rather than the previous
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Views;
using Java.Lang;
using Syteto.PocketAgency.Service;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class FacilityListAdapter : BaseAdapter<Install>
    {
        protected Activity _context;
        protected IList<Install> _facilities;
        protected IList<Install> _allFacilities;
        /// <summary>
        /// Null means no limit; the constructor sets it only for a positive maxNumber, so 0 or a
        /// negative value shows everything.
        /// </summary>
        protected int? _maxNumber;
        /// <summary>
        /// The header count is read once at construction; headers added to the list view later are
        /// not counted.
        /// </summary>
        protected int _headersCount;

        public int VisibleItems
        {
            get
            {
                if (_facilities != null)
                {
                    return _facilities.Count;
                }
                return 0;
            }
        }

        public IList<Install> Data
        {
            get { return _allFacilities; }
            set
            {
                _allFacilities = value;
                _facilities = CreateList(_allFacilities);

                NotifyDataSetChanged();
            }
        }

        public FacilityListAdapter(Activity context, ListView listView, IList<Install> facilities)
            : this(context, listView, facilities, 0)
        {
        }

        public FacilityListAdapter(Activity context, ListView listView, IList<Install> facilities, int maxNumber)
        {
            _context = context;
            _headersCount = listView.HeaderViewsCount;
            if (maxNumber > 0)
            {
                _maxNumber = maxNumber;
            }

            _allFacilities = facilities;
            _facilities = CreateList(_allFacilities);
        }

        public override int Count
        {
            get
            {
                return _facilities.Count;
            }
        }

        public override Install this[int position]
        {
            get
            {
                // List view positions include header rows, so the header count is subtracted. With
                // one header, position 1 maps to the first facility.
                return _facilities[position - _headersCount];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var facility = _facilities[position];
            // A recycled convertView is rebound to the new facility rather than rebuilt.
            var view = (convertView ?? new FacilityListItemView(_context)) as FacilityListItemView;
            view.Bind(facility);
            return view;
        }

        public bool Filter(string query)
        {
            IList<Install> facilities = _allFacilities;

            if (!string.IsNullOrEmpty(query))
            {
                // This is an ordinal, case-sensitive substring test on Id. For example, "12"
                // matches "A1203" but a lower-case query won't match upper-case letters.
                facilities = _allFacilities.Where(x => x.Id.Contains(query)).ToList();
            }

            _facilities = CreateList(facilities);
            NotifyDataSetChanged();
            // The method returns true in every case.
            return true;
        }

        private IList<Install> CreateList(IList<Install> list, bool addRequest = true)
        {
            // Example: with a limit of 10 and 25 facilities, the first 10 are kept. The result is
            // a new list either way, so the visible list never shares the caller's list object.
            IList<Install> limited = !_maxNumber.HasValue ? list : list.Take(_maxNumber.Value).ToList();
            return new List<Install>(limited);
        }
    }
}
