/*
 * Autocomplete adapter that suggests neighborhoods. It pairs the base adapter with a new
 * AddressSytetoDistrictFilter and draws each match as a one-line dropdown row showing its
 * Neighborhood.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class AddressSytetoAutoCompleteDistrictAdapter : AddressSytetoAutoCompleteBaseAdapter
    {
        #region Constructors

        /// <summary>
        /// Runtime wrapping constructor, passed straight to the base adapter.
        /// </summary>
        public AddressSytetoAutoCompleteDistrictAdapter(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public AddressSytetoAutoCompleteDistrictAdapter(Activity context, List<AddressDetailed> items) : base(context, items, new AddressSytetoDistrictFilter(context)) { }

        #endregion

        #region Adapter methods

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (view == null)
            {
                // Platform one-line dropdown layout; a recycled convertView is reused and only its
                // text is replaced.
                view = Context.LayoutInflater.Inflate(global::Android.Resource.Layout.SimpleDropDownItem1Line, null);
            }
            view.FindViewById<TextView>(global::Android.Resource.Id.Text1).Text = MatchItems[position].Neighborhood;
            return view;
        }

        #endregion
    }
}
