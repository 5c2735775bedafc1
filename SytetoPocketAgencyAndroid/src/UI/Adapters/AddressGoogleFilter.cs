/*
 * Filter behind the Google address autocomplete. For a non-null constraint it posts a lambda to
 * the UI thread. The lambda asks AddressManager for suggestions, keeps the first five in the
 * adapter's MatchItems, fills the filter results from them and notifies the adapter. A counter of
 * lookups lets only the newest request apply its reply. PublishResults refreshes the adapter when
 * results arrive and invalidates it when there are none.
 */
using Android.App;
using System;
using System.Linq;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class AddressGoogleFilter : global::Android.Widget.Filter
    {
        private Activity _activity;
        private AddressGoogleAutoCompleteAdapter _adapter;
        /// <summary>
        /// Incremented and compared only inside the UI-thread lambda, so each lookup gets a new
        /// number in the order the lambdas were posted.
        /// </summary>
        private int _lookups;

        public AddressGoogleFilter(Activity activity, AddressGoogleAutoCompleteAdapter adapter)
        {
            _activity = activity;
            _adapter = adapter;
        }

        protected override global::Android.Widget.Filter.FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
        {
            var filterResults = new global::Android.Widget.Filter.FilterResults();

            if (constraint != null)
            {
                try
                {
                    _activity.RunOnUiThread(async () =>
                    {
                        // Only the latest lookup sets the suggestions; a reply for older text is dropped.
                        var lookup = ++_lookups;
                        try
                        {
                            var items = await ManagerFactory.AddressManager.GetAutoComplete(constraint.ToString());
                            // Example: typing "Ru" starts lookup 1, then "Rua" starts lookup 2. If
                            // the reply for lookup 1 arrives last, 1 is not equal to 2, so that
                            // reply is dropped and the suggestions for "Rua" stay.
                            if (lookup != _lookups) return;

                            _adapter.MatchItems = items.Data.Take(5).ToList();
                        }
                        catch (Exception ex)
                        {
                            if (lookup != _lookups) return;
                            // A failed request for the latest text clears the suggestions instead
                            // of leaving the previous ones shown.
                            _adapter.MatchItems = new System.Collections.Generic.List<Contract.Models.GoogleAddress>();
                        }

                        filterResults.Values = _adapter.MatchItems.Select(x => new Java.Lang.String(x.AddressString)).ToArray();
                        filterResults.Count = _adapter.MatchItems.Count();

                        _adapter.NotifyDataSetChanged();
                    });
                }
                catch (Exception)
                {
                    filterResults.Values = new System.Collections.Generic.List<Java.Lang.String>().ToArray();
                    filterResults.Count = 0;
                }
            }

            return filterResults;
        }

        protected override void PublishResults(Java.Lang.ICharSequence constraint, global::Android.Widget.Filter.FilterResults results)
        {
            // A null result or a count of zero invalidates the adapter instead of just refreshing
            // it.
            if (results != null && results.Count > 0)
            {
                _adapter.NotifyDataSetChanged();
            }
            else
            {
                _adapter.NotifyDataSetInvalidated();
            }
        }
    }
}
