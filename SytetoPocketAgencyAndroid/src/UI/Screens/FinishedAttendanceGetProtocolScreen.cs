/*
 * Generates a protocol number for an attendance type named in the arguments, then forwards to the
 * finished-attendance screen. It shows nothing itself. The action-bar title and icon come from the
 * "ActionBarTitle" and "ActionBarIcon" arguments, and the request runs through MakeRequestAsync
 * once views are injected.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Android.Views;
using Syteto.PocketAgency.Android.Extensions;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Android.App;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    public class FinishedAttendanceGetProtocolScreen : RequestFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            // Label and Icon are set before base.OnCreate so the base class already has them. A
            // missing "ActionBarIcon" gives 0, the Bundle default.
            Label = Arguments.GetString("ActionBarTitle");
            Icon = Arguments.GetInt("ActionBarIcon");

            base.OnCreate(savedInstanceState);
        }

        private async Task GetProtocol()
        {
            var account = GetAccountFromArgument();
            // The "AttendanceType" argument string is passed as-is to choose which kind of
            // protocol is generated.
            var attendance = await ManagerFactory.AttendanceManager.GenerateProtocolByType(account, Arguments.GetString("AttendanceType"));
            (Activity as BaseActivity).StartFinishedAttendanceScreen(attendance.Protocol, Label, Icon, Resource.String.ForServicesRelatedToColon, Resource.String.WithTheDigitalHelper, facilityJSON: null, messageForContract: null, messageForClose: Resource.String.RunTheChooseDao, closeButton: null, hasAppName: true);
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new View(Activity);
        }

        public override async void OnInjectViews(View rootView)
        {
            // GetProtocol runs inside MakeRequestAsync, the request wrapper the other request
            // screens also use.
            await MakeRequestAsync(GetProtocol);
        }
    }
}
