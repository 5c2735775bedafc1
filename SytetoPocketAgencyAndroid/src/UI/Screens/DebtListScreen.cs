/*
 * Lists a facility's open debts for the notify-paid-bill flow, on top of the shared bill-history
 * base screen. GetBills reads the account and the facility JSON from the arguments and asks the
 * debt manager for the debts. It then runs CheckOverdueDebts, and after that SetLayout fills the
 * list. When more than two debts are overdue, AttendanceNoticeScreen is also started with a result
 * message. Tapping a debt opens NotifyPaidBillScreen with the facility, the account and the chosen
 * debt as JSON extras. The remaining overrides supply the titles and resource ids that the base
 * screen shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/NotifyPaidBill", Icon = "@drawable/ActionBarNotifyPaidBill", ProtocolLabel = "@string/NotifyPaidBillProtocol")]
    [Request(FinishOnCancel = true)]
    public class DebtListScreen : BaseBillHistoryScreen
    {
        protected override int GetResourceNoRecordsMessage()
        {
            return Resource.String.NoDebtAccountMsg;
        }

        protected override async Task GetBills()
        {
            _account = GetAccountFromArgument();
            // The raw JSON is kept in _facilityJson so that ListItemClick can forward it unchanged
            // to the next screen.
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            var debtAttendance = await _debtManager.GetDebtAsync(_account, _facility, true, false, false);

            CheckOverdueDebts(debtAttendance);
            SetLayout(debtAttendance);
        }

        public void CheckOverdueDebts(DebtAttendance debtAttendance)
        {
            var debtsList = new List<Debt>(debtAttendance.Debts);

            // A debt counts as overdue when it has no payment date and its validity date is before
            // today, comparing dates only. For example, an unpaid debt valid until yesterday
            // counts, while one valid until today does not.
            var listOverdueDebs = debtsList.Where((d) =>
            {
                return d.PaymentDate == null && d.Validity.Date < System.DateTime.Now.Date;
            }).ToList();

            // Only three or more overdue debts start the notice. With exactly two, nothing happens
            // here.
            if (listOverdueDebs.Count > 2)
            {
                var protocolLabel = GetString(Resource.String.NotifyPaidBillProtocolLabel);
                var intent = new Intent();
                // Falls back to the generic attendance protocol label when the notify-paid-bill
                // label resource is empty.
                intent.PutExtra("ProtocolLabel", string.IsNullOrEmpty(protocolLabel) ? GetString(Resource.String.AttendanceProtocolLabel) : protocolLabel);
                // A null protocol is sent as an empty string, so the notice shows a blank protocol
                // rather than receiving null.
                intent.PutExtra("Protocol", debtAttendance.Protocol ?? string.Empty);
                intent.PutExtra("ResultMessage", GetString(Resource.String.PaidBill_OverdueDebits));
                intent.PutExtra("ActionBarTitle", Label);
                intent.PutExtra("ActionBarIcon", Icon);
                intent.SetClassName(Activity, typeof(AttendanceNoticeScreen));
                StartFragment(intent);
                return;
            }
        }

        protected override void ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var intent = new Intent();
            // The tapped debt is taken from the adapter by position and serialized so it can
            // travel as a string extra. NotifyPaidBillScreen deserializes it again in
            // OnInjectViews.
            var debtJson = JsonConvert.SerializeObject(Adapter[e.Position]);
            intent.PutExtra("FacilityJSON", _facilityJson);
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
            intent.PutExtra("DebtDetails", debtJson);
            intent.SetClassName(Activity, typeof(NotifyPaidBillScreen));
            StartFragment(intent);
        }
        protected override string GetTitleNoRecords()
        {
            return Activity.GetString(Resource.String.DebtAccountTitle);
        }

        protected override string GetTitle()
        {
            return Activity.GetString(Resource.String.DebtListTitle);
        }

        protected override int GetProtocolLabelResource()
        {
            return Resource.String.NotifyPaidBillProtocolLabel;
        }
    }
}
