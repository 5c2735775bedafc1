using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.ViewHolders;
using Torbevan.C2M2.Data.Model;
using Android.App;
using System.Linq;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Text;
using Syteto.PocketAgency.Contract.Services.Impl;
using Syteto.PocketAgency.Contract.Managers.Impl;
using Torbevan.C2M2.Data.BusinessFacade;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model.Order;
using Syteto.PocketAgency.Contract.Models.Order;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    /// <summary>
    /// Lists one row per distinct Neighborhood; the backing list can hold several addresses per
    /// district, one per street.
    /// </summary>
    public class AddressSytetoAutoCompleteDistrictAdapter : BaseAdapter<AddressDetailed>
    {
        public AddressSytetoAutoCompleteDistrictAdapter(Activity context, List<AddressDetailed> items)
            : base(context, items)
        {

        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView as TextView ?? (TextView)LayoutInflater.From(parent.Context).Inflate(global::Android.Resource.Layout.SimpleDropDownItem1Line, parent, false);
            // Grouping keeps the first address of each district in list order, so position indexes
            // the distinct districts and must agree with Count.
            view.Text = Items.GroupBy(a => a.Neighborhood)
                .Select(a => a.First()).ToList()[position].Neighborhood;
            return view;
        }

        public override int Count
        {
            // Count is the number of distinct districts, not of items, so the dropdown never shows
            // a district twice.
            get { return Items.GroupBy(a => a.Neighborhood).Count() ; }
        }
        
    }
}
