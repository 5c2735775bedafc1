/*
 * Keeps action bar tabs and a view pager in step. Setup must be called after construction: it
 * makes this object the page listener, attaches the adapter, switches the bar to tab mode and adds
 * one tab per page, labelled from each fragment's declared label. Swiping selects the matching
 * tab, and selecting a tab scrolls the pager there with animation. Dispose removes the tabs and
 * restores standard navigation.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Support.V4.App;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Controllers
{
    public class TabController : ViewPager.SimpleOnPageChangeListener, ActionBar.ITabListener
    {
        private ActionBar _actionBar;
        private ViewPager _viewPager;
        private FragmentPagerAdapter _adapter;

        public TabController(Context context, ActionBar actionBar, ViewPager viewPager, FragmentPagerAdapter adapter)
        {
            _actionBar = actionBar;
            _viewPager = viewPager;
            _adapter = adapter;
        }

        public void Setup()
        {
            _viewPager.SetOnPageChangeListener(this);
            _viewPager.Adapter = _adapter;
            // The bar is put in tab mode before any tabs are added.
            _actionBar.NavigationMode = (int) global::Android.App.ActionBarNavigationMode.Tabs;

            for (var i = 0; i < _adapter.Count; i++)
            {
                // Each page must be a BaseFragment; any other fragment type throws
                // InvalidCastException.
                string label = FragmentAttribute.GetLabel((BaseFragment) _adapter.GetItem(i));

                _actionBar.AddTab(_actionBar
                    .NewTab()
                    .SetText(label)
                    .SetTabListener(this));
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The tabs are removed before the bar returns to standard mode, so no stale tabs
            // remain if tab mode is used again.
            _actionBar.RemoveAllTabs();
            _actionBar.NavigationMode = (int) global::Android.App.ActionBarNavigationMode.Standard;
            _actionBar = null;
            _viewPager = null;
            _adapter = null;
        }

        #region ITabListener interface methods

        public override void OnPageSelected(int position)
        {
            // Selecting the tab fires OnTabSelected, which asks the pager for the page it is
            // already on, so the round trip ends there.
            _actionBar.SetSelectedNavigationItem(position);
        }

        public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction ft)
        {
            // The tab position maps one-to-one to the pager page because the tabs were added in
            // page order.
            _viewPager.SetCurrentItem(tab.Position, true);
        }

        public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        #endregion
    }
}
