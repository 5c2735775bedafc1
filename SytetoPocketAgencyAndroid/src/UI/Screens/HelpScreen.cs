/*
 * Holds the help section's screens. HelpListItem is a title and description pair that Android can
 * parcel field by field. Two info screens each inflate a fixed layout and start analytics tracking
 * in OnStart, stopping it in OnStop. HelpScreen builds two entries in OnCreate, binds them to a
 * list in OnCreateView, and turns a tap on an entry into an intent for the contact or about
 * screen.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using System.Collections.Generic;
using Syteto.PocketAgency.Android.UI.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;
    using Syteto.PocketAgency.Android.Utils;
    using Syteto.PocketAgency.Android.UI.Fragments;

    using Fragment = global::Android.Support.V4.App.Fragment;
    using Color = global::Android.Graphics.Color;

    /// <summary>
    /// The help list item.
    /// </summary>
    public class HelpListItem : Java.Lang.Object, global::Android.OS.IParcelable
    {
        #region Static Fields

        /// <summary>
        /// The parcelable creator.
        /// </summary>
        private static readonly ParcelableCreator<HelpListItem> _creator = new ParcelableCreator<HelpListItem>(
            parcel => { return new HelpListItem(parcel); });

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The HelpListItem constructor.
        /// </summary>
        public HelpListItem()
        {
            // Default constructor by framework
        }

        /// <summary>
        /// The HelpListItem constructor.
        /// </summary>
        /// <param name="title">
        /// The title.
        /// </param>
        /// <param name="description">
        /// The description.
        /// </param>
        public HelpListItem(string title, string description)
        {
            // Both values may be null. WriteToParcel writes them as they are.
            this.Title = title;
            this.Description = description;
        }

        #endregion

        #region Properties

        public string Title { get; set; }

        public string Description { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Android finds a Parcelable's creator through a static field named CREATOR. This export
        /// exposes the shared creator under that name so parcels can be turned back into
        /// HelpListItem objects through the private Parcel constructor.
        /// </summary>
        [Java.Interop.ExportField("CREATOR")] // Required field for parceling
        public static ParcelableCreator<HelpListItem> GetCreator()
        {
            return _creator;
        }

        public int DescribeContents()
        {
            // Returning 0 declares that the parcel holds no special objects such as file
            // descriptors.
            return 0;
        }

        /// <summary>
        /// The write to parcel.
        /// </summary>
        /// <param name="dest">
        /// The dest.
        /// </param>
        /// <param name="flags">
        /// The flags.
        /// </param>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            // The write order, Title then Description, must match the read order in the Parcel
            // constructor, or the two fields come back swapped.
            dest.WriteString(this.Title);
            dest.WriteString(this.Description);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The help list item.
        /// </summary>
        /// <param name="parcel">
        /// The parcel.
        /// </param>
        private HelpListItem(Parcel parcel)
        {
            // The strings are read in the same order WriteToParcel wrote them.
            this.Title = parcel.ReadString();
            this.Description = parcel.ReadString();
        }

        #endregion
    }

    /// <summary>
    /// The customer number info screen.
    /// </summary>
    [UI.Fragments.Fragment]
    public class CustomerNumberInfoScreen : BaseFragment
    {
        /// <summary>
        /// The on create view.
        /// </summary>
        /// <param name="inflater">
        /// The inflater.
        /// </param>
        /// <param name="container">
        /// The container.
        /// </param>
        /// <param name="savedInstanceState">
        /// The saved instance state.
        /// </param>
        /// <returns>
        /// The <see cref="View"/>.
        /// </returns>
        public override View OnCreateView(
            LayoutInflater inflater, 
            ViewGroup container, 
            Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The view is inflated with no parent, and the layout alone decides the content.
            return inflater.Inflate(Resource.Layout.CustomerNumberInfo, null);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Tracking starts each time the screen becomes visible and is paired with StopTrack in
            // OnStop.
            AnalyticsAdapter.Tracker.StartTrackPageView(this,null);
        }

        public override void OnStop()
        {
            base.OnStop();
            // Tracking stops after base.OnStop, closing the tracking period opened in OnStart.
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

    }

    /// <summary>
    /// The installation number info screen.
    /// </summary>
    [UI.Fragments.Fragment]
    public class InstallationNumberInfoScreen : BaseFragment
    {
        /// <summary>
        /// The on create view.
        /// </summary>
        /// <param name="inflater">
        /// The inflater.
        /// </param>
        /// <param name="container">
        /// The container.
        /// </param>
        /// <param name="savedInstanceState">
        /// The saved instance state.
        /// </param>
        /// <returns>
        /// The <see cref="View"/>.
        /// </returns>
        public override View OnCreateView(
            LayoutInflater inflater, 
            ViewGroup container, 
            Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // This screen follows the same pattern as CustomerNumberInfoScreen and differs only in
            // its layout.
            return inflater.Inflate(Resource.Layout.InstallationNumberInfo, null);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Each visible period is tracked between this call and StopTrack in OnStop.
            AnalyticsAdapter.Tracker.StartTrackPageView(this, null);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

    }

    /// <summary>
    /// Shows the help menu as a list of two entries, each opening another screen.
    /// </summary>
    [Fragment(Label = "@string/Help", Icon = "@drawable/ActionBarHelp")]
    public class HelpScreen : BaseFragment
    {
        private ListView _attendanceListView;

        private GenericListAdapter<HelpListItemView, HelpListItem> Adapter { get; set; }
        /// <summary>
        /// Filled in OnCreate and read in AfterViews. Android calls OnCreate before OnCreateView,
        /// so the list exists when the adapter is built.
        /// </summary>
        private IList<HelpListItem> _items;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Flags 0 requests only the basic package data, enough to read VersionName and
            // VersionCode.
            var info = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0);
            
            // VersionName and VersionCode are passed as the first and second format arguments to
            // the AppVersion string. For example, name "1.2" and code 5 fill {0} and {1}.
            string version = string.Format(GetString(Resource.String.AppVersion), info.VersionName, info.VersionCode);

            // The list order is a contract with HelpListItemClick: index 0 must stay Contact and
            // index 1 must stay About.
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

            // AfterViews runs on the new view before it is returned, so the list has its handler
            // and adapter before it is displayed.
            AfterViews(view);

            // This screen declares that it adds to the options menu.
            HasOptionsMenu = true;
            return view;
        }

        private void AfterViews(View view)
        {
            _attendanceListView = view.FindViewById<ListView>(Resource.Id.serviceListView);
            _attendanceListView.ItemClick += HelpListItemClick;

            // The adapter is given the ListView and the item list built in OnCreate.
            Adapter = new GenericListAdapter<HelpListItemView, HelpListItem>(Activity, _attendanceListView, _items);
            _attendanceListView.Adapter = Adapter;
        }

        private void HelpListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var intent = new Intent();
            // The position is the row index in _items. Only two rows exist, so 0 and 1 are the
            // positions a tap can produce.
            switch (e.Position)
            {
                case 0:
                    intent.SetClassName(Activity, typeof(ContactScreen));
                    break;
                case 1:
                    intent.SetClassName(Activity, typeof(AboutScreen));
                    break;
                default:
                    break;
            }
            // The intent names the target screen by type, and StartFragment receives it in this
            // form.
            StartFragment(intent);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Unlike the info screens, this uses the one-argument StartTrackPageView, and
            // StopTrack in OnStop ends the tracking.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
