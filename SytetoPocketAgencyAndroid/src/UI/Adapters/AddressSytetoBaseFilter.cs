/*
 * Base filter for the local address autocomplete. Subclasses supply GetFilterResults, which runs
 * on the UI thread and may set the adapter's MatchItems. PerformFiltering hands each constraint to
 * it and returns its results, and PublishResults tells Adapter whether there is anything to show.
 */
using Android.App;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public abstract class AddressSytetoBaseFilter : Filter
    {
        #region Variables

        Activity _activity;        

        /// <summary>
        /// Public so the adapter's constructor can set it; with the one-argument constructor it
        /// stays null until that happens.
        /// </summary>
        public AddressSytetoAutoCompleteBaseAdapter Adapter;

        #endregion

        #region Constructors

        public AddressSytetoBaseFilter(Activity activity, AddressSytetoAutoCompleteBaseAdapter adapter)
        {
            _activity = activity;
            Adapter = adapter;
        }

        #endregion

        #region Filter methods

        public AddressSytetoBaseFilter(Activity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// Matching is posted to the UI thread, where the adapter's matches may change; this waits
        /// for it and returns its results, which PublishResults then shows.
        /// </summary>
        protected override Filter.FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
        {
            FilterResults filterResults = new FilterResults();

            // A null constraint skips matching and returns the new, empty FilterResults, so
            // PublishResults then invalidates the adapter.
            if (constraint != null)
            {
                try
                {
                    var matched = new System.Threading.ManualResetEventSlim();
                    _activity.RunOnUiThread(() =>
                    {
                        filterResults = GetFilterResults(constraint);
                        matched.Set();
                    });
                    matched.Wait();
                }
                catch (Exception)
                {
                    // Only an exception from posting the lambda or waiting on it lands here. The
                    // results are then an empty array with a count of 0.
                    filterResults.Values = new List<Java.Lang.String>().ToArray();
                    filterResults.Count = 0;
                }
            }

            return filterResults;
        }

        protected override void PublishResults(Java.Lang.ICharSequence constraint, Filter.FilterResults results)
        {
            if (results != null && results.Count > 0)
            {
                Adapter.NotifyDataSetChanged();
            }
            else
            {
                Adapter.NotifyDataSetInvalidated();
            }
        }

        /// <summary>
        /// Called on the UI thread with a non-null constraint; what it returns is passed to
        /// PublishResults as the results.
        /// </summary>
        protected abstract Filter.FilterResults GetFilterResults(Java.Lang.ICharSequence constraint);

        #endregion
    }
}
