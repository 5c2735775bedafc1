/*
 * Hosts the facility request tabs in a ViewPager and runs the lookup for them. The tab fragments
 * receive this activity in their constructors, and the CPF/CNPJ tab calls RequestFacility. That
 * method returns the result to the caller through SetResult before the activity closes. A
 * successful lookup returns the account and install as JSON, while an AttendanceException returns
 * Canceled with the exception's type name and message.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Library.Android.Widget.PagerSlidingTabStrip;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;
using Android.Views.Animations;
using Syteto.PocketAgency.Service;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using Android.Text;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Activity(Label = "@string/FacilityRequest", Theme = "@style/Theme.Syteto", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/ActionBarAttendance")]
    public class FacilityRequestScreen : Activities.BaseActivity
    {
        private TabView _tabs;
        private ViewPager _viewPager;
        private BasePagerAdapter _adapter;
        private IFacilityManager _manager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.FacilityRequestScreen);
            AfterViews();
        }

        public override void Finish()
        {
            base.Finish();
            // Called after base.Finish so that the slide animation replaces the default closing
            // transition.
            OverridePendingTransition(Resource.Animation.abc_slide_in_left, Resource.Animation.abc_slide_out_left);
        }

        protected void AfterViews()
        {   
            _manager = ManagerFactory.FacilityManager;
            _viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            _tabs = FindViewById<TabView>(Resource.Id.tabs);

            var fragments = new List<global::Android.Support.V4.App.Fragment>()
            {
                // The tab order follows this list, and each fragment receives this activity so it
                // can reach RequestFacility.
                new FacilityRequestCpfCnpjScreen(this),
                new FacilityRequestCustomerNumberScreen(this)
            };

            _adapter = new BasePagerAdapter(this, SupportFragmentManager, fragments);
            _viewPager.Adapter = _adapter;
            _tabs.SetViewPager(_viewPager);
        }

        public async Task RequestFacility(
            CpfCnpj cpfCnpj,
            CustomerNumber customerId,
            InstallationNumber installationNumber)
        {
            var account = new Account();
            // Either identifier may be null, and a null one stays null on the Account sent to the
            // manager.
            account.CpfCnpj = cpfCnpj == null ? null : cpfCnpj.ToString("D");
            account.CustomerId = customerId == null ? null : customerId.ToString();

            var response = default(Tuple<Account, global::Torbevan.C2M2.Data.Model.Install>);
            var intentResult = new Intent();
            // Expects the launching intent to carry extras that include AttendanceType.
            var attendanceType = Intent.Extras.GetString("AttendanceType");

            try
            {
                response = await _manager.GetFaciltyByAccountAndInstallNumber(account, installationNumber.ToString());
               
                if (attendanceType == "CONTRACT_CANCELLATION")
                {
                    // A 14-character CpfCnpj is a CNPJ, a company number rather than an 11-digit
                    // CPF, so contract cancellation is refused for it before any result extra is
                    // written.
                    if (response.Item1.CpfCnpj.Length == 14)
                    {
                        throw new AttendanceJuridicalPersonException("");
                    }
                }

                intentResult.PutExtra("AccountJSON", JsonConvert.SerializeObject(response.Item1));
                intentResult.PutExtra("FacilityJSON", JsonConvert.SerializeObject(response.Item2));

                SetResult(Result.Ok, intentResult);
            }
            catch (AttendanceException ex)
            {            
                // response is still null when the lookup itself threw, so the account is added
                // only when the lookup had already returned.
                if (response != null && response.Item1 != null)
                {
                    intentResult.PutExtra("AccountJSON", JsonConvert.SerializeObject(response.Item1));
                }               
                intentResult.PutExtra("Exception", ex.GetType().AssemblyQualifiedName);
                intentResult.PutExtra("ResultMessage", ex.Message);
                SetResult(Result.Canceled, intentResult);
            }

            // Reached only after Ok or after an AttendanceException; any other exception skips
            // Finish and propagates to the calling tab.
            Finish();
        }
    }
}
