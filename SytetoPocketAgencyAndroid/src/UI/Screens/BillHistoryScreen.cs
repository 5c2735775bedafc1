/*
 * Fills BaseBillHistoryScreen for the bill history flow. It supplies the title and no-records
 * texts and the protocol label, names BillHistoryDetailsScreen as the item target, and provides a
 * GenericListAdapter whose rows are BillHistoryListItemWithIconView. GetBills reads the account
 * and facility from the arguments and passes the bill result to SetLayout.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Views;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Android.Database;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.App;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Android.UI.Fragments.Fragment(Label = "@string/BillHistory", Icon = "@drawable/ActionBarBillHistory", ProtocolLabel = "@string/BillHistoryProtocol")]
    [Request(FinishOnCancel = true)]
    public class BillHistoryScreen : BaseBillHistoryScreen
    {
        protected override string GetTitleNoRecords()
        {
            return Activity.GetString(Resource.String.ForColonUC);
        }

        protected override string GetTitle()
        {
            return Activity.GetString(Resource.String.ForColon);
        }

        protected override System.Type GetItemScreenType()
        {
            return typeof(BillHistoryDetailsScreen);
        }

        protected override int GetProtocolLabelResource()
        {
            return Resource.String.InformTheLastProtocol;
        }

        protected override async Task GetBills()
        {
            _account = GetAccountFromArgument();
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = JsonConvert.DeserializeObject<Install>(_facilityJson);
            // The ?? means only the first call asks the manager, with its flag set to true. Later
            // calls lay out the cached _debtAttendance again, while still reading the arguments
            // each time.
            _debtAttendance = _debtAttendance ?? await _debtManager.GetBillAsync(_account, _facility, true);
            SetLayout(_debtAttendance);
        }

        protected override int GetResourceNoRecordsMessage()
        {
            return (Resource.String.ProfileToNotDisplayBillingsPleaseSeeATeam);
        }

        /// <summary>
        /// The base class calls this with the list view and the debts to show, and each row is
        /// bound through a BillHistoryListItemWithIconView.
        /// </summary>
        protected override global::Android.Widget.BaseAdapter<Debt> GetListItemAdapter(ListView listView, IList<Debt> items)
        {
            return new GenericListAdapter<BillHistoryListItemWithIconView, Debt>(Activity, listView, items);
        }
    }
}
