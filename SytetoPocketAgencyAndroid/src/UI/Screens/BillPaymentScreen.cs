/*
 * Bill payment version of the bill history screen: it provides the titles and message resources,
 * loads the debts for the account and facility passed in its arguments, and on a tap opens
 * AccountDebitScreen for the chosen bill. The facility JSON from the arguments is kept as is and
 * passed on, while the account and the bill are serialized again for the next screen.
 */
using System.Threading.Tasks;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    using global::Android.Widget;

    [Fragment(Label = "@string/BillPayment", Icon = "@drawable/BillPayment", ProtocolLabel = "@string/AccountDebitProtocol")]
    [Request(FinishOnCancel = true)]
    public class BillPaymentScreen : BaseBillHistoryScreen
    {
        protected override string GetTitle()
        {
            return Activity.GetString(Resource.String.BillPayment);
        }

        protected override string GetTitleNoRecords()
        {
            return Activity.GetString(Resource.String.BillNotFound);
        }

        protected override int GetResourceNoRecordsMessage()
        {
            return Resource.String.BillPaymentNoRecords;
        }

        protected override int GetProtocolLabelResource()
        {
            return Resource.String.NotifiedBillProtocol;
        }

        protected override async Task GetBills()
        {
            // The account, the facility JSON and the facility are stored in fields, because
            // ListItemClick needs all three later.
            _account = GetAccountFromArgument();
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            // The three boolean flags are passed on to the debt manager as given.
            _debtAttendance = await _debtManager.GetDebtAsync(_account, _facility, false, true, true);

            SetLayout(_debtAttendance);
        }

        protected override void ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter is indexed by the clicked row, so the bill matches the row the user
            // tapped.
            var bill = Adapter[e.Position];
            var intent = new global::Android.Content.Intent();

            intent.SetClassName(Activity, typeof(AccountDebitScreen));
            intent.PutExtra("FacilityJSON", _facilityJson);
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
            intent.PutExtra("BillJSON", JsonConvert.SerializeObject(bill));

            StartFragment(intent);
        }
    }
}
