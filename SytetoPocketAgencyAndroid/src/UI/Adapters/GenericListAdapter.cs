/*
 * Reusable list adapter that binds each item of a list to a row view of type ViewType. A null item
 * list becomes an empty list, and a null ListView is replaced by a new one, which has no headers.
 */
using Android.Widget;
using System.Collections.Generic;
using Android.App;
using Syteto.PocketAgency.Android.UI.Views;
using Android.Views;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class GenericListAdapter<ViewType, ModelType> : BaseAdapter<ModelType> where ViewType : GenericListItemView<ModelType>
    {
        protected Activity _context;

        protected IList<ModelType> _items;

        private ListView _listView;

        public GenericListAdapter(Activity context, ListView listView) : this(context, listView, new List<ModelType>()) { }

        public GenericListAdapter(Activity context, ListView listView, IList<ModelType> items)
        {
            _context = context;
            _items = items ?? new List<ModelType>();
            _listView = listView ?? new ListView(context);
        }
        public override ModelType this[int position]
        {
            get
            {
                // The indexer subtracts the ListView's header count, read at each call, while
                // GetView indexes _items by the raw position.
                return _items[position - _listView.HeaderViewsCount];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, ViewGroup parent)
        {
            var item = _items[position];
            // New rows are built by reflection, so ViewType needs a public constructor that
            // accepts the Activity. A recycled convertView is reused and rebound.
            var view = (convertView ?? System.Activator.CreateInstance(typeof(ViewType), _context)) as GenericListItemView<ModelType>;
            view.Bind(item);
            return view;
        }
    }
}
