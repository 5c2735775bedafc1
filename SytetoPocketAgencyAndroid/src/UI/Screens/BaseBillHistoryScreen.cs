/*
 * Shows an account's bill history as a list under a header notice, with the bills themselves
 * loaded by a subclass. OnCreate takes the debt manager and an empty list, OnInflateLayout
 * inflates the screen and a separate header, and OnInjectViews then finds views in both and
 * attaches the header to the list, so it must run after inflation. OnStart either asks the
 * subclass to fetch bills through GetBills or redraws from a stored DebtAttendance, and in both
 * cases SetLayout fills the list or hands off to a finished screen. Tapping a row serializes the
 * account and bill into an intent for a details screen that a subclass can replace.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Contract.Managers;
using System.Collections.Generic;
using Syteto.PocketAgency.Android.UI.Adapters;
using Android.Content;
using Android.Runtime;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    public abstract partial class BaseBillHistoryScreen : RequestFragment
    {
        private View _headerView;
        private ListView _listView;
        private TextView _noBillNotice;
        private TextView _notice;
        private TextView _descriptionNotice;
        private LinearLayout _moreInformation;
        /// <summary>
        /// Working copy of the displayed bills; SetLayout builds a fresh list each time, so the
        /// adapter is never given the attendance's own collection.
        /// </summary>
        private IList<Debt> _items;
        protected IDebtManager _debtManager;
        protected Account _account;
        protected Install _facility;
        /// <summary>
        /// Kept as the raw JSON string so it can be forwarded to the next screen without
        /// serializing _facility again.
        /// </summary>
        protected string _facilityJson;
        protected string _protocol;
        /// <summary>
        /// When this is non-null, OnStart lays out from it instead of requesting the bills again.
        /// </summary>
        protected DebtAttendance _debtAttendance;

        #region Methods that the child class needs to implement

        protected abstract int GetResourceNoRecordsMessage();

        protected abstract Task GetBills();

        protected abstract string GetTitleNoRecords();

        protected abstract string GetTitle();
        protected abstract int GetProtocolLabelResource();

        #endregion

        protected BaseAdapter<Debt> Adapter { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this._debtManager = ManagerFactory.DebitManager;
            this._items = new List<Debt>();
        }

        public async override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);

            if (this._debtAttendance == null)
            {
                // GetBills runs inside MakeRequestAsync; DuplicateBillScreen's version ends by
                // calling SetLayout with the fetched attendance.
                await MakeRequestAsync(GetBills);
            }
            else
            {
                SetLayout(this._debtAttendance);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.BillHistory, null);
            this._headerView = inflater.Inflate(Resource.Layout.BillHistoryListHeader, null);
            return view;
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _listView = view.FindViewById<ListView>(Resource.Id.BillHistoryListView);
            _noBillNotice = view.FindViewById<TextView>(Resource.Id.BillHistoryListNothing);

            _notice = _headerView.FindViewById<TextView>(Resource.Id.BillHistoryNotice);
            _descriptionNotice = _headerView.FindViewById<TextView>(Resource.Id.BillHistoryNoticeDescription);
            _moreInformation = _headerView.FindViewById<LinearLayout>(Resource.Id.BillHistoryNoticeMoreInformation);
            // The header is added with isSelectable false, so it shows above the bills but is not
            // a clickable row.
            this._listView.AddHeaderView(this._headerView, null, false);
            _listView.ItemClick += ListItemClick;
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        private void StartDetailsActivity(Debt bill)
        {
            var intent = new Intent();

            // Account and bill travel as JSON strings in extras, while the facility reuses the
            // stored JSON; the target class comes from GetItemScreenType.
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(this._account));
            intent.PutExtra("Protocol", this._protocol);
            intent.PutExtra("FacilityJSON", this._facilityJson);
            intent.PutExtra("BillJSON", JsonConvert.SerializeObject(bill));
            intent.SetClassName(this.Activity, GetItemScreenType());
            StartFragment(intent);
        }

        /// <summary>
        /// Lists the attendance's bills under the subclass's title, or, with none, shows its "no
        /// records" notice and the finished screen.
        /// </summary>
        protected void SetLayout(DebtAttendance debtAttendance)
        {
            this._protocol = debtAttendance.Protocol;
            // Null Debts become an empty list, which then takes the no-records path below.
            this._items = debtAttendance.Debts == null ? new List<Debt>() : new List<Debt>(debtAttendance.Debts);
            this._notice.Text = GetTitle();
            this._noBillNotice.Text = GetTitleNoRecords();
            this._noBillNotice.Visibility = this._items.Count == 0 ? ViewStates.Visible : ViewStates.Gone;

            // With no bills the adapter is left unset and the subclass's no-records screen opens
            // instead; the notice above has already been made visible.
            if (this._items.Count == 0)
            {
                StartNoBillScreen((Activities.BaseActivity)this.Activity, debtAttendance);
                return;
            }

            this.Adapter = GetListItemAdapter(this._listView, this._items);
            this._listView.Adapter = this.Adapter;
        }

        protected virtual void StartNoBillScreen(Activities.BaseActivity baseActivity, DebtAttendance debtAttendance)
        {
            baseActivity.StartFinishedAttendanceScreen(debtAttendance.Protocol, this.Label, this.Icon, GetProtocolLabelResource(), finishMessage: GetResourceNoRecordsMessage());
        }

        /// <summary>
        /// Subclasses override this to open a different details screen for a tapped bill.
        /// </summary>
        protected virtual Type GetItemScreenType()
        {
            return typeof(BillHistoryDetailsScreen);
        }

        protected virtual void ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            StartDetailsActivity(this.Adapter[e.Position]);
        }

        protected virtual BaseAdapter<Debt> GetListItemAdapter(ListView listView, IList<Debt> items)
        {
            return new GenericListAdapter<UI.Views.BillHistoryListIemView, Debt>(this.Activity, listView, items);
        }
    }
}
