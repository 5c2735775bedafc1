/*
 * Lets the user report a debt as paid by choosing the payment date. OnCreate reads the debt and
 * facility JSON passed by DebtListScreen.ListItemClick. OnInjectViews deserializes the debt, shows
 * its reference month, value and due date in pt-BR formats, and hooks up the date validation and
 * the button. On click, a date is required. MakeRequestAsync then runs the debt manager's
 * NotifyPaid and, once it returns, opens the finished-attendance screen with the returned
 * protocol.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Exceptions;
using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Fragment = Syteto.PocketAgency.Android.UI.Fragments.FragmentAttribute;
using Request = Syteto.PocketAgency.Android.UI.Fragments.RequestAttribute;
using RequestFragment = Syteto.PocketAgency.Android.UI.Fragments.RequestFragment;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/NotifyPaidBill", Icon="@drawable/ActionBarNotifyPaidBill", ProtocolLabel = "@string/NotifyPaidBillProtocol")]
    public class NotifyPaidBillScreen : RequestFragment
    {
        private DatePickerLayoutView _paidDate;
        private string _debtJson;
        private string _facilityJson;
        private Debt _debt;

        public override void OnCreate(Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            base.OnCreate(savedInstanceState);

            // Both values are only stored here as strings. The debt is deserialized in
            // OnInjectViews and the facility again on each click.
            _debtJson = Arguments.GetString("DebtDetails");
            _facilityJson = Arguments.GetString("FacilityJSON");
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.ScreenNotifyPaidBill, null);
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            var referenceTextView = rootView.FindViewById<TextView>(Resource.Id.ScreenNotifyPaidBill_ReferenceTextView);
            var dueDateTextView = rootView.FindViewById<TextView>(Resource.Id.ScreenNotifyPaidBill_DueDateTextView);
            var valueTextView = rootView.FindViewById<TextView>(Resource.Id.ScreenNotifyPaidBill_ValueTextView);
            var notifyPaidBillButton = rootView.FindViewById<Button>(Resource.Id.ScreenNotifyPaidBill_NotifyPaidBillButton);
            _paidDate = rootView.FindViewById<DatePickerLayoutView>(Resource.Id.ScreenNotifyPaidBill_PaidDateInput);

            _debt = JsonConvert.DeserializeObject<Debt>(_debtJson);

            // With pt-BR, the Period shows as the upper-cased Portuguese month name followed by
            // the four-digit year, such as MARÇO and the year. A Value of 1234.5 shows as R$
            // 1.234,50, and Validity shows as day/month/year.
            referenceTextView.Text = _debt.Period.ToString("MMMM yyyy", new CultureInfo("pt-BR")).ToUpper();
            valueTextView.Text = _debt.Value.ToString("C2", new CultureInfo("pt-BR"));
            dueDateTextView.Text = _debt.Validity.ToString("dd/MM/yyyy", new CultureInfo("pt-BR"));

            notifyPaidBillButton.Click += RequestButton_Click;

            // ValidateDate becomes the picker's validation action. It throws FieldException for
            // any day after today.
            _paidDate.SetValidationAction(ValidateDate);
        }

        private async void RequestButton_Click(object sender, EventArgs e)
        {
            // Value is a nullable date, and null means nothing was picked. In that case the error
            // is shown on the field and no request is made.
            if (_paidDate.Value == null)
            {
                _paidDate.ShowError(Resource.String.NotifyPaidBill_DatePaidRequired);
                return;
            }

            // The account comes from the arguments through a base helper, and the facility is
            // rebuilt from the stored JSON on every click.
            var account = GetAccountFromArgument();
            var facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            // The manager call and the navigation both run inside MakeRequestAsync, so the
            // finished screen opens only after NotifyPaid has returned.
            await MakeRequestAsync(async () =>
            {
                IDebtManager debtManager = ManagerFactory.DebitManager;
                // The second .Value unwraps the date already checked for null above. The returned
                // attendance's Protocol is handed to StartFinishedAttendanceScreen together with
                // this screen's label, icon and the facility JSON.
                Attendance attendance = await debtManager.NotifyPaid(account, facility, _paidDate.Value.Value, _debt, false);
                (Activity as UI.Activities.BaseActivity).StartFinishedAttendanceScreen(attendance.Protocol, Label, Icon, Resource.String.NotifyPaidBillProtocolLabel, Resource.String.NotifyPaidBill_NotifyPaidBillSuccess, null, Resource.String.FinishedAttendance_FinishButton, null, _facilityJson, true, GetString(Resource.String.NotifyAnotherPaidBill), Resource.Drawable.NotifyPaidBillResult, null, null);
            });
        }

        private void ValidateDate(DateTime selectedDate)
        {
            // Only the date parts are compared, so any time on today's date is accepted and
            // tomorrow is rejected.
            if (selectedDate.Date > DateTime.Now.Date)
            {
                throw new FieldException("DateInvalidFutureDate", Resource.String.DateInvalidFutureDate);
            }
        }
    }
}
