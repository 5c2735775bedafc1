/*
 * Serves a fixed list of fragments to a view pager and titles each page from the label its
 * fragment declares. Dispose removes every fragment from the fragment manager in one transaction,
 * then runs the base disposal.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using Java.Lang;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class BasePagerAdapter : FragmentPagerAdapter, System.IDisposable
    {
        private IList<global::Android.Support.V4.App.Fragment> _fragments;
        private FragmentManager _fragmentManager;

        public BasePagerAdapter(Context context, FragmentManager fragmentManager, IList<global::Android.Support.V4.App.Fragment> fragments) : base(fragmentManager)
        {
            _fragments = fragments;
            _fragmentManager = fragmentManager;
        }

        public override global::Android.Support.V4.App.Fragment GetItem(int position)
        {
            return _fragments[position];
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // The cast requires every fragment to be a BaseFragment; any other type throws
            // InvalidCastException here.
            return new String(FragmentAttribute.GetLabel((BaseFragment) GetItem(position)));
        }

        public override int Count
        {
            get { return _fragments.Count; }
        }

        /// <summary>
        /// Because the class lists IDisposable itself, this hiding method is what
        /// IDisposable.Dispose calls. A call through a base-typed reference still reaches only the
        /// base Dispose and skips the fragment removal.
        /// </summary>
        public new void Dispose()
        {
            FragmentTransaction transaction = _fragmentManager.BeginTransaction();
            foreach (global::Android.Support.V4.App.Fragment fragment in _fragments)
            {
                transaction.Remove(fragment);
            }
            // Commit schedules the removals rather than running them at once. All fragments leave
            // in one batch.
            transaction.Commit();

            base.Dispose();
        }
    }
}
