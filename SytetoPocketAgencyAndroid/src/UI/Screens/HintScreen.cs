using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Hint", Icon="@drawable/ActionBarHint", Menu = Resource.Menu.GeneralOptionsMenu)]
    public class HintScreen : BaseFragment
    { 
        private IHintManager _hintManager;
        private ExpandableListView _hintsListView;
        private View _logoView;
        private View _footerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _hintManager = ManagerFactory.HintManager;

            var view = inflater.Inflate(Resource.Layout.ScreenHint, null);
            // The header and footer are inflated before AfterViews because AfterViews adds them to
            // the list view.
            _logoView = inflater.Inflate(Resource.Layout.LogoWithSubtitle, null);
            _footerView = inflater.Inflate(Resource.Layout.Copyright, null);
            AfterViews(view);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            var hints = _hintManager.GetHints();
            // A new adapter is created on each resume, from the hints materialized once with
            // ToList.
            _hintsListView.SetAdapter(new HintListAdapter(Activity, hints.ToList()));
        }

        private void AfterViews(View view)
        {
            _hintsListView = view.FindViewById<ExpandableListView>(Resource.Id.HintsListView);
            // The header and footer are added here, ahead of the adapter set in OnResume, which
            // older Android versions require.
            _hintsListView.AddHeaderView(_logoView);
            _hintsListView.SetOnGroupClickListener(new GroupClickListener());
            _hintsListView.AddFooterView(_footerView);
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

        public class GroupClickListener : Java.Lang.Object, ExpandableListView.IOnGroupClickListener
        {
            public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
            {
                // Returning true marks the group click as handled, so tapping a group header does
                // not expand or collapse it.
                return true;
            }
        }
    }
}
