/*
 * Street autocompletion over a list of detailed addresses. The filter matches the typed text
 * anywhere inside each address's Street, ignoring case, and keeps the first five hits. It stores
 * them in the adapter's MatchItems and returns the street names as Java strings. GetView then
 * reads MatchItems, not the full Items list, so the filter and the view share that one list, and
 * the rows show only the Street value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Syteto.PocketAgency.Service;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class AddressSytetoAutoCompleteStreetAdapter : AddressSytetoAutoCompleteBaseAdapter
    {
        public AddressSytetoAutoCompleteStreetAdapter(Activity context, List<Torbevan.C2M2.Data.Model.AddressDetailed> items)
            : base(context, items, new AddressSytetoStreetFilter(context))
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            if (view == null)
            {
                // no view to reuse, create a new one
                view = Context.LayoutInflater.Inflate(global::Android.Resource.Layout.SimpleDropDownItem1Line, null);
            }

            // Position indexes the current matches, so it must stay below the number of matches
            // from the last filtering.
            view.FindViewById<TextView>(global::Android.Resource.Id.Text1).Text = MatchItems[position].Street;
            return view;
        }
    }

    public class AddressSytetoStreetFilter : AddressSytetoBaseFilter
    {
        public AddressSytetoStreetFilter(Activity activity, AddressSytetoAutoCompleteBaseAdapter adapter)
            : base(activity, adapter)
        {
        }

        public AddressSytetoStreetFilter(Activity activity)
            : base(activity)
        {
        }

        protected override Filter.FilterResults GetFilterResults(ICharSequence constraint)
        {
            var results = new Filter.FilterResults();
            var searchFor = constraint.ToString();
            try
            {
                // The match is a substring test anywhere in the street. For example, "ma" matches
                // both "Main St" and "Rua Alma", and Take(5) keeps at most five matches in list
                // order.
                Adapter.MatchItems =
                    Adapter.Items.Where(a => a.Street.IndexOf(searchFor, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        .Take(5)
                        .ToList();
            }
            catch (System.Exception)
            {
                // Any exception during matching leaves an empty match list instead of keeping
                // stale results. One example is a null Street, where the IndexOf call throws.
                Adapter.MatchItems = new List<Torbevan.C2M2.Data.Model.AddressDetailed>();

            }



            // Values and Count are both taken from the same MatchItems, so the two always agree.
            results.Values = Adapter.MatchItems.Select(x => new Java.Lang.String(x.Street)).ToArray();
            results.Count = Adapter.MatchItems.Count();

            return results;
        }
    }
}
