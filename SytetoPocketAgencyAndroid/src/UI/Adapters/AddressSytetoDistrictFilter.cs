/*
 * Matches neighborhoods for the district autocomplete. GetFilterResults keeps the adapter's Items
 * whose Neighborhood contains the typed text, ignoring case, and keeps one address per
 * neighborhood. It sorts them by name, stores the first five in MatchItems and returns their names
 * as the results.
 */
using Android.App;
using System;
using System.Collections.Generic;
using System.Linq;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class AddressSytetoDistrictFilter : AddressSytetoBaseFilter
    {
        public AddressSytetoDistrictFilter(Activity activity, AddressSytetoAutoCompleteBaseAdapter adapter) : base(activity, adapter) { }

        public AddressSytetoDistrictFilter(Activity activity) : base(activity) { }

        protected override global::Android.Widget.Filter.FilterResults GetFilterResults(Java.Lang.ICharSequence constraint)
        {
            var filterResults = new global::Android.Widget.Filter.FilterResults();

            string constraintString = constraint.ToString();

            try
            {
                // Example: Items with neighborhoods Centro, Centro and Vila Centenário and the
                // text "cen" give Centro and Vila Centenário; GroupBy and First drop the second
                // Centro.
                var items = Adapter.Items.Where(a => a.Neighborhood.IndexOf(constraintString, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        .GroupBy(a => a.Neighborhood).
                        Select(a => a.First()).OrderBy(a => a.Neighborhood);

                Adapter.MatchItems = items.Take(5).ToList();
            }
            catch (Exception ex)
            {
                // Any exception while matching leaves no suggestions, so the results count is 0.
                Adapter.MatchItems = new List<AddressDetailed>();
            }

            filterResults.Values = Adapter.MatchItems.Select(x => new Java.Lang.String(x.Neighborhood)).ToArray();
            filterResults.Count = Adapter.MatchItems.Count();
            return filterResults;
        }
    }
}
