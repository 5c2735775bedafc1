/*
 * Lets the user pick a new due day for a contract. On each resume it reads the account and the
 * facility JSON from the fragment arguments, asks the contract manager for the available due-date
 * days and binds them to a grid. Tapping a grid item opens TermsOfUseScreen, passing on the
 * account, the facility JSON unchanged, the chosen day and the current day taken from the adapter.
 * Page-view tracking starts in OnStart and stops in OnStop.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/ChangeDueDate", Icon = "@drawable/ActionBarChangeDuedate", ProtocolLabel = "@string/ChangeDuedateProtocol")]
    [Request(FinishOnCancel = true)]
    public class ChangeDueDateScreen : RequestFragment
    {
        ExpandableHeightGridView _gridview;
        Account _account;
        Install _facility;
        string _facilityJson;
        DueDateAdapter _adapter;
        /// <summary>
        /// Taken from ManagerFactory in OnCreate, so it is already set when OnResume issues the
        /// request.
        /// </summary>
        Contract.Managers.IContractManager _dueDateManager;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _dueDateManager = ManagerFactory.ContractManager;
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
              return  inflater.Inflate(Resource.Layout.Screen_ChageDueDate_GridDays, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _gridview = view.FindViewById<ExpandableHeightGridView>(Resource.Id.gridview);
            _gridview.Expanded = true;


        }

        public override async void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so coming back to this screen fetches the days again and
            // replaces the adapter.
            await MakeRequestAsync(GetDates);
        }

        async Task GetDates()
        {
            _account = GetAccountFromArgument();
            // The raw JSON is kept alongside the parsed Install so that GridItemClick can forward
            // it without serializing it again.
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = JsonConvert.DeserializeObject<Install>(_facilityJson);

            var response = await _dueDateManager.GetDueDatesAsync(_account, _facility);

            SetAdapter(response.DueDateDays);
        }

        private void SetAdapter(IList<DueDateDay> dateList)
        {
            // GridItemClick is handed to the adapter as its item callback, and the adapter also
            // holds the current day that GridItemClick reads.
            _adapter = new DueDateAdapter(Activity, dateList, GridItemClick);
            _gridview.Adapter = _adapter;
        }

        private void GridItemClick(object sender, EventArgs e)
        {
            var account = GetAccountFromArgument();
            var intent = new global::Android.Content.Intent();
            var accountJson = JsonConvert.SerializeObject(account);
            intent.PutExtra("AccountJSON", accountJson);
            intent.PutExtra("FacilityJSON", _facilityJson);
            // The sender is unboxed straight to int, so the adapter must raise the callback with
            // the selected day as a boxed int. TermsOfUseScreen reads it back with GetInt under
            // the same key.
            intent.PutExtra("DueDateDaySelected", (int)sender);
            intent.PutExtra("DueDateDayCurrent", _adapter._currentDay.Day);
            intent.SetClassName(Activity, typeof(TermsOfUseScreen));
            StartFragment(intent);
        }

        public override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

    }
}
