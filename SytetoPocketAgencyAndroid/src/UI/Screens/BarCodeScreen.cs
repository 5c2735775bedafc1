/*
 * Fills BaseBillHistoryScreen for the barcode flow. GetBills loads the account and facility from
 * the arguments, asks the debt manager for debts with three false flags, and passes the result to
 * SetLayout. The other overrides supply texts, a protocol label resource and BarCodeDetailsScreen
 * as the screen opened for a chosen item.
 */
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Views;
using Android.Database;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.App;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Android.UI.Fragments.Fragment(Label = "@string/BarCode", Icon = "@drawable/ActionBarBillBarCode", ProtocolLabel = "@string/BarCodeProtocol")]
    [Request(FinishOnCancel = true)]
    public class BarCodeScreen : BaseBillHistoryScreen
    {
        protected override async Task GetBills()
        {
            _account = GetAccountFromArgument();
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            // The result is not kept in a field, so every call to GetBills makes a new request.
            var debtAttendance = await _debtManager.GetDebtAsync(_account, _facility, false, false, false);
            SetLayout(debtAttendance);
        }

        protected override string GetTitleNoRecords()
        {
            return Activity.GetString(Resource.String.HasNoAccessRightShown);
        }

        protected override string GetTitle()
        {
            return Activity.GetString(Resource.String.ForColon);
        }

        protected override System.Type GetItemScreenType()
        {
            // This is the screen type the base class opens for a selected bill;
            // BarCodeDetailsScreen expects the "BillJSON" and "FacilityJSON" arguments.
            return typeof(BarCodeDetailsScreen);
        }

        protected override int GetProtocolLabelResource()
        {
            return Resource.String.ProtocolNumber;
        }

        protected override int GetResourceNoRecordsMessage()
        {
            return Resource.String.YourProfileDoesNotShowYourBill;
        }
    }
}
