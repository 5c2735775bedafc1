/*
 * Screen without a visible UI that, once started, tells the debit manager that a bill was paid
 * through a bank. It reads the debt, the facility and the account from its arguments. After the
 * request succeeds, it opens the finished attendance screen with the returned protocol number. A
 * boolean kept in the arguments stops a second notification from the same arguments.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Debt = Torbevan.C2M2.Data.Model.Debt;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/NotifyPaidBillScreen",
              Icon = "@drawable/ActionBarNotifyPaidBill",
              ProtocolLabel = "@string/NotifyPaidBillProtocol")]
    public class NotifyPaidBillThroughBank : RequestFragment
    {
        /// <summary>
        /// Raw debt JSON from the "DebtDetails" argument, parsed only when the notification is
        /// sent.
        /// </summary>
        private string _debtJson;
        private string _facilityJson;
        private Debt _debt;

        public override void OnCreate(Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            base.OnCreate(savedInstanceState);
            _debtJson = Arguments.GetString("DebtDetails");
            _facilityJson = Arguments.GetString("FacilityJSON");
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // An empty placeholder view, because this screen only runs the request and then moves
            // on.
            return new View(Activity);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Sent once for each return link: the mark is kept in the arguments, which a new
            // link's extras replace, so returning to this screen does not send it again.
            if (!Arguments.GetBoolean("PaymentNotified"))
            {
                // The mark is set before the asynchronous call starts, so another OnStart while
                // the request is still running does not send it twice.
                Arguments.PutBoolean("PaymentNotified", true);
                NotifyPayment();
            }
        }

        private async void NotifyPayment()
        {
            _debt = JsonConvert.DeserializeObject<Debt>(_debtJson);
            var account = GetAccountFromArgument();
            var facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            await MakeRequestAsync(async () =>
            {
                // The local device time is passed as the moment of the notification.
                var attendance = await ManagerFactory.DebitManager.NotifyPaid(account, facility, DateTime.Now, _debt, true);

                (Activity as BaseActivity).StartFinishedAttendanceScreen(null, Label, Icon, Resource.String.NotifyPaidBillPaymentTitle,
                    Resource.String.NotifyPaidBillHeader, null, Resource.String.NotifyPaidBillCategory, null, _facilityJson, true,
                    GetString(Resource.String.NotifyPaidBillText) + "<br><br/>" 
                    + GetString(Resource.String.TheProtocol) + "<b><br><font color=\"#208920\">"+ "Protocolo: " + attendance.Protocol 
                        + "</font><br/><b/>");
            });
        }
    }
}
