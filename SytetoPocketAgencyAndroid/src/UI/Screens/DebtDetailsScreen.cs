/*
 * Shows a list of debts passed in the fragment arguments, together with a protocol number, and
 * lets the user start paying one of them. OnCreateView inflates the layout and caches the views.
 * OnResume then reads the "DebtDetails" parcelable list, binds it through a generic adapter, wires
 * the pay action to open the account debit screen and fills the protocol header. OnStart and
 * OnStop bracket page-view tracking.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.Adapters;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Screens.AccountDebit;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Debt", Icon = "@drawable/ActionBarDebt")]
    public class DebtDetailsScreen : BaseFragment
    {
        private ListView _debtDetailsListView;

        private TextView _protocolTitleTextView;

        private TextView _protocolTextView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.DebtDetailsLayout, null);
            
            AfterViews(view);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The arguments hold parcelables that are cast back to list items. This runs on every
            // resume, so the adapter is rebuilt from the arguments each time.
            var debtDetailsList = Arguments.GetParcelableArrayList("DebtDetails").Cast<DebtDetailsListItem>().ToList<DebtDetailsListItem>();

            _debtDetailsListView.Adapter = new GenericListAdapter<DebtDetailsListItemView, DebtDetailsListItem>(this.Activity, _debtDetailsListView, debtDetailsList);
  
            // PayAction is assigned through the item view type, so one handler serves every row;
            // it captures this fragment and the list built on this resume.
            DebtDetailsListItemView.PayAction = (debt) =>
            {
                var intent = new Intent();
                intent.SetClassName(this.Activity, typeof(AccountDebitScreen));

                // Facility and account come from the first item, so every row is treated as
                // belonging to the same facility and account and only the chosen bill differs;
                // each is passed as JSON for the debit screen.
                intent.PutExtra("FacilityJSON", JsonConvert.SerializeObject(debtDetailsList[0].Facility));
                intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(debtDetailsList[0].Account));
                intent.PutExtra("BillJSON", JsonConvert.SerializeObject(debt));

                StartFragment(intent);

            };

            SetScreen(Arguments.GetString("Protocol"));
        }

        private void AfterViews(View view)
        {
            this._protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.protocolTitleTextView);
            this._protocolTextView = view.FindViewById<TextView>(Resource.Id.protocolTextView);
            this._debtDetailsListView = view.FindViewById<ListView>(Resource.Id.debtListView);
        }

        private void SetScreen(string protocol)
        {
            this._protocolTitleTextView.Text = Resources.GetString(Resource.String.QueryDebt);
            this._protocolTextView.Text = protocol;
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
