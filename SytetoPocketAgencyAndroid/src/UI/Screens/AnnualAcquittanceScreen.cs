/*
 * Requests the annual acquittance document for the account and facility passed in the fragment
 * arguments, then hands off to the finished-attendance screen. The screen has no UI of its own: it
 * returns an empty View and starts the request once views are injected. MakeRequestAsync wraps the
 * whole request. If the server's reply has a download URL, a PDF download is started and the
 * finished screen shows the "document available" wording. Otherwise the finished screen shows only
 * the "check within days" message.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Android.UI.Fragments.Fragment(Label = "@string/AnnualAcquittance", Icon = "@drawable/actionbarannualacquittance", ProtocolLabel = "@string/AnnualAcquittanceProtocol")]
    [Android.UI.Fragments.Request(FinishOnCancel = true)]
    public class AnnualAcquittanceScreen : RequestFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            // This flag is set before base.OnCreate so that the base class already sees analytics
            // registration turned on while it initialises.
            IsAnalyticRegister = true;
            base.OnCreate(savedInstanceState);
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // This is an empty placeholder view; the screen only triggers a request and navigates
            // away.
            return new View(Activity);
        }

        public override async void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            // The request starts only after base.OnInjectViews has finished.
            await GetAnnualAcquittance();
        }

        protected async Task GetAnnualAcquittance()
        {
            var facilityJson = Arguments.GetString("FacilityJSON");
            // The "FacilityJSON" argument must hold a serialized Install; its Id is later used in
            // the download file name.
            var install = JsonConvert.DeserializeObject<Install>(facilityJson);                     
            var account = GetAccountFromArgument();

            await MakeRequestAsync(async () => 
            {
                var attendance = await ManagerFactory.DebitManager.GetAnnualAcquittance(account, install);

                var baseActivity = Activity as BaseActivity;               

                // A null, empty or whitespace DownloadUrl counts as "no document", and the code
                // takes the else branch.
                if (!string.IsNullOrWhiteSpace(attendance.DownloadUrl))
                {
                    // The file name is the localized label, an underscore and the facility id. For
                    // example, with facility id 42 it is "<label>_42.pdf".
                    Activity.StartDownload(attendance.DownloadUrl, string.Format("{0}_{1}.pdf", GetString(Resource.String.AnnualAcquittance), install.Id), GetString(Resource.String.AnnualAcquittance));
                    baseActivity.StartFinishedAttendanceScreen(attendance.Protocol, Label, Icon, Resource.String.WillTryHardReceiveTheFileBe, Resource.String.YourDocumentIsAvaliable, null, Resource.String.Closeandoaplicativo, null, facilityJson, true, null, Resource.Drawable.IconDocument);
                }
                else
                {
                    // On the no-download branch, no facility JSON and no "document available"
                    // message are passed, only the later-check message.
                    baseActivity.StartFinishedAttendanceScreen(attendance.Protocol, Label, Icon, Resource.String.WillTryHardReceiveTheFileBe, null, null, null, Resource.String.WeWillCheckTheInforme5Days, null, true, null, Resource.Drawable.IconDocument);
                }
            });
        }
    }
}
