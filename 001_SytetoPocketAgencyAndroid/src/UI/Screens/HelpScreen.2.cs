using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Core.Services.Logging;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using System.Collections.Generic;
using Syteto.PocketAgency.Android.UI.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    /// <summary>
    /// Help list: item 0 opens contact, item 1 opens about; the About subtitle is the formatted app
    /// version.
    /// </summary>
    [Fragment(Label = "@string/Help", Icon = "@drawable/ActionBarHelp")]
    public class HelpScreen : BaseFragment
    {
        private ListView _attendanceListView;

        private GenericListAdapter<HelpListItemView, HelpListItem> Adapter { get; set; }
        private IList<HelpListItem> _items;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var info = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0) as global::Android.Content.PM.PackageInfo;
            
            // AppVersion is a format string taking version name as {0} and version code as {1}.
            string version = string.Format(GetString(Resource.String.AppVersion), info.VersionName, info.VersionCode);

            _items = new List<HelpListItem>() 
            {
                new HelpListItem(GetString(Resource.String.Contact),GetString(Resource.String.MessageContactUs)),          
                new HelpListItem(GetString(Resource.String.About),version)
            };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.HelpScreen, null);

            AfterViews(view);

            HasOptionsMenu = true;
            return view;
        }

        private void AfterViews(View view)
        {
            _attendanceListView = view.FindViewById<ListView>(Resource.Id.serviceListView);
            _attendanceListView.ItemClick += HelpListItemClick;

            Adapter = new GenericListAdapter<HelpListItemView, HelpListItem>(Activity, _attendanceListView, _items);
            _attendanceListView.Adapter = Adapter;
        }

        private void HelpListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var intent = new Intent();
            // Positions must follow the order of _items in OnCreate.
            switch (e.Position)
            {
                case 0:
                    intent.SetClassName(Activity, typeof(ContactScreen));
                    break;
                case 1:
                    intent.SetClassName(Activity, typeof(AboutScreen));
                    break;
                // Unknown positions still call StartFragment, with an empty intent.
                default:
                    break;
            }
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
