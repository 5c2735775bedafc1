/*
 * Adapter for an autocomplete list of Google address suggestions. It owns an AddressGoogleFilter
 * built with the same activity and a reference back to this adapter. That filter fetches
 * suggestions and writes them into MatchItems, and the adapter draws those items as single-line
 * dropdown rows showing each address's AddressString.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Contract.Models;
using System.Collections.Generic;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class AddressGoogleAutoCompleteAdapter : BaseAdapter<GoogleAddress>, IFilterable
    {
        #region Variables

        protected List<GoogleAddress> _resultList;

        protected AddressGoogleFilter _filter;

        protected Activity _context;

        #endregion

        #region Properties

        public List<GoogleAddress> MatchItems
        {
            get { return _resultList; }
            set { _resultList = value; }
        }

        #endregion

        #region Constructors

        public AddressGoogleAutoCompleteAdapter(Activity context)
        {
            _context = context;
            // The filter gets this adapter so it can replace MatchItems and send change
            // notifications; GetView, Count and the indexer read whatever list the filter last
            // assigned.
            _filter = new AddressGoogleFilter(context, this);
        }

        #endregion

        #region Adapter impl

        public override long GetItemId(int position)
        {
            // Ids are plain positions, so the same id can point to a different address after a new
            // lookup.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (view == null)
            {
                // Uses the platform's one-line dropdown layout; a recycled convertView is reused
                // and only its text is replaced.
                view = _context.LayoutInflater.Inflate(global::Android.Resource.Layout.SimpleDropDownItem1Line, null);
            }
            view.FindViewById<TextView>(global::Android.Resource.Id.Text1).Text = _resultList[position].AddressString;
            return view;
        }

        public override int Count
        {
            get { return _resultList.Count; }
        }

        public override GoogleAddress this[int position]
        {
            get { return _resultList[position]; }
        }

        #endregion

        #region Filterable impl
        public Filter Filter
        {
            get { return _filter; }
        }
        #endregion
    }
}
