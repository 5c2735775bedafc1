/*
 * Equipment autocompletion. The adapter keeps the full equipment list (Items) and the current
 * matches (MatchItems). Count, the indexer and GetView all read the matches. On each non-null
 * query, the filter title-cases the input with pt-BR rules and keeps the equipment whose Type
 * starts with it, ignoring case. It writes the result straight into the adapter's MatchItems and
 * packs the types as Java strings. PublishResults then only tells the adapter to redraw. Both
 * classes therefore share MatchItems, which the filter replaces and the adapter reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Torbevan.C2M2.Data.Model;
using Filter = Android.Widget.Filter;
using Android.Support.V4.App;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class EquipmentListAdapter : BaseAdapter<Equipment>, IFilterable
    {
        #region Private variables
        protected Activity _context;
        protected IList<Equipment> _equipments;
        protected IList<Equipment> _matchItems;
        protected EquipmentFilter _filter;

        #endregion
        public IList<Equipment> Items
        {
            get { return _equipments; }
        }

        public IList<Equipment> MatchItems
        {
            get { return _matchItems; }
            set { _matchItems = value; }
        }
        public EquipmentListAdapter(Activity context, IList<Equipment> equipments)
        {
            _context = context;
            _filter = new EquipmentFilter(context, this);
            _equipments = equipments;
            // The matches start as the same list as the full data, so every item shows before any
            // filtering.
            _matchItems = equipments;
        }
        public override Equipment this[int position]
        {
            get
            {
                return _matchItems[position];
            }
        }

        public override long GetItemId(int position)
        {
            // Ids are positions within the current matches, so an id can point to a different item
            // after the list is filtered again.
            return position;
        }

        public override int Count
        {
            get { return _matchItems.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            if (view == null)
            {
                // no view to reuse, create a new one
                view = _context.LayoutInflater.Inflate(global::Android.Resource.Layout.SimpleDropDownItem1Line, null);
            }

            // Each row shows only the equipment Type.
            view.FindViewById<TextView>(global::Android.Resource.Id.Text1).Text = _matchItems[position].Type;
            return view;
        }
        public Filter Filter
        {
            get
            {
                return _filter;
            }
        }
    }

    public class EquipmentFilter : Filter
    {
        private Activity _activity;
        private EquipmentListAdapter _adapter;
        /// <summary>
        /// The pt-BR text rules are used for title-casing the query; false means user overrides of
        /// the culture settings are ignored.
        /// </summary>
        protected TextInfo _myTI = new CultureInfo("pt-BR", false).TextInfo;

        public EquipmentFilter(Activity activity, EquipmentListAdapter adapter)
        {
            _activity = activity;
            _adapter = adapter;
        }

        protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
        {
            var results = new FilterResults();
            // A null constraint, such as cleared input, returns empty results and leaves
            // MatchItems as it was.
            if (constraint != null)
            {
                // The matching and the write to MatchItems run on the UI thread, the same thread
                // where GetView reads the list.
                _activity.RunOnUiThread(() =>
                {
                    string searchFor = constraint.ToString().ToLower();
                    // For example, "AR CONDICIONADO" is lowered to "ar condicionado" and
                    // title-cased to "Ar Condicionado" before the prefix test.
                    searchFor = _myTI.ToTitleCase(searchFor); 
                    // This is a prefix test with no limit on the number of matches. "Bo" matches
                    // "Bomba" but not "Caixa Bomba".
                    _adapter.MatchItems = _adapter.Items.Where(x => x.Type.StartsWith(searchFor, StringComparison.OrdinalIgnoreCase)).ToList(); 
                    System.Console.WriteLine("resultCount:" + _adapter.MatchItems.Count);
                    IList<Java.Lang.Object> objectItems = new List<Java.Lang.Object>();
                    foreach (var item in _adapter.MatchItems)
                    {
                        objectItems.Add(new Java.Lang.String(item.Type));
                    }
                    results.Values = objectItems.ToArray();
                    results.Count = objectItems.Count;
                });
            }
            return results;
        }
        protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
        {
            // The refresh reads MatchItems directly; the results object isn't consulted.
            _adapter.NotifyDataSetChanged();
        }
    }
}
