/*
 * Lists an account's bills and, on a tap, requests a duplicate of that bill, downloads it and
 * shows a finished screen. GetBills reads the account and facility from the arguments, stores them
 * in the base fields and fetches the debts for SetLayout. The tap handler replaces the base
 * details screen with GetDuplicate, run inside MakeRequestAsync.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Android.Views;
using Syteto.PocketAgency.Contract.Managers;
using Torbevan.C2M2.Data.Model;
using Android.Content;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Request(FinishOnCancel = true)]
	[Fragment(
        Label = Resource.String.DuplicateBill,
        Icon = Resource.Drawable.ActionbarDuplicate,
        ProtocolLabel = Resource.String.DuplicateBillProtocol)]
    public class DuplicateBillScreen : BaseBillHistoryScreen
	{
		/// <summary>
		/// Set by GetDuplicate and handed to the finished screen as its button action, opening
		/// AccountDebitScreen for the last bill tapped.
		/// </summary>
		private Action buttonAction;

        protected override async Task GetBills()
        {
			this._account = GetAccountFromArgument();
			this._facilityJson = this.Arguments.GetString("FacilityJSON");
			this._facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            var debtAttendance = await this._debtManager.GetDebtAsync(this._account, this._facility, false, false, false);

            this.SetLayout(debtAttendance);
		}

        protected override string GetTitleNoRecords()
        {
			return this.Activity.GetString(Resource.String.PendingBillsMessageNothing);
		}

		protected override string GetTitle()
        {
			return this.Activity.GetString(Resource.String.PendingBillsMessage);
        }

        /// <summary>
        /// Replaces the base tap, which would open a details screen, with the duplicate request.
        /// </summary>
        protected override async void ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
			await MakeRequestAsync(() => GetDuplicate(this.Adapter[e.Position]));
        }

        private async Task GetDuplicate(Debt debt)
        {
            // The action is built before the request and captures the tapped debt, so the finished
            // screen's button later opens AccountDebitScreen with the same account, facility and
            // bill.
            this.buttonAction = () =>
            {
				var intent = new Intent();
				intent.SetClassName(this.Activity, typeof(AccountDebitScreen));
				intent.PutExtra("FacilityJSON", this._facilityJson);
				intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(_account));
				intent.PutExtra("BillJSON", JsonConvert.SerializeObject(debt));

				this.StartFragment(intent);
            };

            var duplicate = await _debtManager.GetDuplicateAsync(this._account, this._facility, debt);

			// The file name is built from the bill's period with a pdf extension, and the download
			// starts before the finished screen opens.
			this.Activity.StartDownload(
                duplicate.DownloadUrl, 
                this.Activity.GetFileNameByPeriod(debt.Period, Resource.String.BillFileName, "pdf"),
                this.Activity.GetString(Resource.String.Downloading));

			(this.Activity as BaseActivity).StartFinishedAttendanceScreen(
				duplicate.Protocol,
				this.Label, this.Icon,
				Resource.String.PendingBillsMessageProcol,
				Resource.String.PendingBillsMessageRedirectDownloading,
				null,
				Resource.String.DuplicateBillRequestState2,
				facilityJson: this._facilityJson,
				finishButtonAction: this.buttonAction,
				finishButtonLabel: this.GetString(Resource.String.PendingBillsMessageRedirect));
        }

        protected override int GetProtocolLabelResource()
        {
			return Resource.String.PendingBillsMessageProcol;
        }

		protected override int GetResourceNoRecordsMessage()
		{
			return Resource.String.DuplicateBillMessageNothing;
		}
	}
}
