/*
 * Base adapter for autocomplete over a local list of detailed addresses. It keeps the full Items
 * list and a separate MatchItems list that its AddressSytetoBaseFilter fills. Count and the
 * indexer read only MatchItems, and subclasses decide how each row is drawn.
 */
using Android.App;
using Android.Runtime;
using Android.Widget;
using System.Collections.Generic;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public abstract class AddressSytetoAutoCompleteBaseAdapter : BaseAdapter<AddressDetailed>, IFilterable
    {
        #region Properties

        private List<AddressDetailed> _resultList;

        protected AddressSytetoBaseFilter CustomFilter;

        protected Activity Context;

        public List<AddressDetailed> Items { get; private set; }

        public List<AddressDetailed> MatchItems
        {
            get { return _resultList; }
            set { _resultList = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Used when the runtime wraps an existing Java object; it sets none of the fields.
        /// </summary>
        public AddressSytetoAutoCompleteBaseAdapter(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public AddressSytetoAutoCompleteBaseAdapter(Activity context, List<AddressDetailed> items, AddressSytetoBaseFilter filter)
        {
            Context = context;
            Items = items;
            CustomFilter = filter;
            // Links the filter back to this adapter, so a filter built without an adapter reads
            // Items and writes MatchItems here.
            CustomFilter.Adapter = this;
        }

        #endregion

        #region Adapter impl

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return _resultList.Count; }
        }

        public override AddressDetailed this[int position]
        {
            get { return _resultList[position]; }
        }

        #endregion

        /// <summary>
        /// Hands out the filter passed to the constructor, already linked back to this adapter.
        /// </summary>
        public global::Android.Widget.Filter Filter
        {
            get { return CustomFilter; }
        }
    }
}
