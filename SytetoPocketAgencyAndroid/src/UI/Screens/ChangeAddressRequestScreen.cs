/*
 * Hosts the change-of-delivery-address flow as two tabs in a ViewPager: one locating the
 * installation by CPF/CNPJ and installation number, one where the address is typed. The account
 * and facility from the arguments are exposed as properties that both tab fragments read through
 * the parent reference they receive. Either tab calls RequestChangeAddress, which sends the
 * change, updates the local facility address and opens the finished attendance screen carrying the
 * updated facility JSON.
 */
using System;
using Android.OS;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Support.V4.View;
using System.Collections.Generic;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.Extensions;
using System.Threading.Tasks;
using Library.Android.Widget.PagerSlidingTabStrip;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/ChangeDeliveryAddressShort", Icon = "@drawable/actionbarchangeaddress", ProtocolLabel = "@string/ChangeDeliveryAddressProtocol")]
	public class ChangeAddressRequestScreen : RequestFragment
	{
        private TabView _tabs;
        private ViewPager _viewPager;
        private BasePagerAdapter _adapter;

        /// <summary>
        /// Read by the child tabs, e.g. the CPF/CNPJ tab copies its phone number into its lookup
        /// account.
        /// </summary>
        public Account CurrentAccount { get; private set; }

        public string CurrentfacilityJson { get; private set; }

        public Install CurrentFacility { get; private set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            base.OnCreate(savedInstanceState);

            CurrentAccount = GetAccountFromArgument();
            CurrentfacilityJson = Arguments.GetString("FacilityJSON");
            CurrentFacility = JsonConvert.DeserializeObject<Install>(CurrentfacilityJson);
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Tab_Fragment, null);
        }

        /// <summary>
        /// The adapter is created in OnInjectViews each time the view is built, so it is disposed
        /// together with the view.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();

            _adapter.Dispose();
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _viewPager = view.FindViewById<ViewPager>(Resource.Id.pager);
            _tabs = view.FindViewById<TabView>(Resource.Id.tabs);

            // Both tabs receive this instance so they can read the current account and facility
            // and submit through RequestChangeAddress.
            var fragments = new List<global::Android.Support.V4.App.Fragment>() { 
                new ChangeDeliveryAddressScreen(this), 
                new ChangeDeliveryAddressByAddress(this, Resources.GetString(Resource.String.ChangeDeliveryAddressNoticeMessage)) };
            
            _adapter = new BasePagerAdapter(Activity, Activity.SupportFragmentManager, fragments);

            _viewPager.Adapter = _adapter;
            _tabs.SetViewPager(_viewPager);
        }

        /// <summary>
        /// Callers pass either a plain address or a detailed one; when addressDetailed is given it
        /// wins for the local facility update.
        /// </summary>
        public async Task RequestChangeAddress(Address address = null, AddressDetailed addressDetailed = null, Func<Task<Address>> action = null)
        {
            await MakeRequestAsync(async () =>
            {
                var attendance = await ManagerFactory.ContractManager.ChangeAddress(CurrentAccount, CurrentFacility, address, addressDetailed);

                var currentActivity = Activity as BaseActivity;
                // Updates the local facility only after ChangeAddress returned, so the serialized
                // facility sent to the finished screen already shows the new address.
                CurrentFacility.Address = addressDetailed == null ? address : ManagerFactory.ContractManager.ConvertToAddress(addressDetailed);
                                          currentActivity.StartFinishedAttendanceScreen(attendance.Protocol, 
                                          Label, Icon, Resource.String.YourSolicitationHasBeenTakenCare, Resource.String.ChangeDeliveryAddressDoneExtraMessage, null, Resource.String.ChangeBillDeliveryAddressExtraMessage, null, JsonConvert.SerializeObject(CurrentFacility),
                                          true, GetString(Resource.String.ChangeDeliveryAddressExtraInfoMessage), Resource.Drawable.PocketAgencyLogo);
            });
        }
	}
}
