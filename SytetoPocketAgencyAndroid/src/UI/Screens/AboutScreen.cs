/*
 * Shows the About screen, built from the screen_about layout. Each time the screen resumes it
 * fills in the app's version. A button opens the developer URL in an external viewer. OnStart and
 * OnStop open and close an analytics page-view track for this fragment. AfterViews must run from
 * OnCreateView before OnResume, so that _versionTextView is set when the version text is written.
 */
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Android.UI.Fragments.Fragment(Label = "@string/About", Icon = "")]
    public class AboutScreen : BaseFragment
    {
        private ImageButton _developerImageButton;
        private TextView _versionTextView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The inflated view is not attached to any parent here; the fragment host attaches the
            // returned view itself.
            var view = inflater.Inflate(Resource.Layout.screen_about, null);
            AfterViews(view);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Flags of 0 ask the package manager for basic package info only, which is enough for
            // the version name and code.
            var info = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0);
            // The Version resource is used as a format string with {0} as the version name and {1}
            // as the version code. The result is then joined to the portal URL with " - ", as in
            // "formatted-version - portal-url".
            _versionTextView.Text = string.Format("{0} - {1}", string.Format(GetString(Resource.String.Version), info.VersionName, info.VersionCode), GetString(Resource.String.PortalUrl));
        }

        private void AfterViews(View view)
        {
            _versionTextView = view.FindViewById<TextView>(Resource.Id.versionTextView);
            _developerImageButton = view.FindViewById<ImageButton>(Resource.Id.developerImageButton);

            // The handler is attached to the button of the view just inflated, so each new view
            // gets exactly one subscription.
            _developerImageButton.Click += DeveloperButtonClick;
        }

        private void DeveloperButtonClick(object sender, System.EventArgs e)
        {
            var uri = global::Android.Net.Uri.Parse(GetString(Resource.String.DeveloperUrl));
            var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, uri);
            // ActionView with a parsed URI lets the system choose which installed app opens the
            // link.
            StartActivity(intent);
        }

        public override void OnStart()
        {
            base.OnStart();

            // Paired with StopTrack in OnStop, so a page view is tracked only while the fragment
            // is started.
            AnalyticsAdapter.Tracker.StartTrackPageView(this, null);
        }

        public override void OnStop()
        {
            base.OnStop();

            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
