/*
 * A pager whose pages are plain EditText views, one per title, built up front. InstantiateItem
 * adds the prebuilt view to the container, DestroyItem removes it, and the view object itself
 * serves as the page key.
 */
using Android.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    public class DummyPagerAdapter : PagerAdapter
    {
        private string[] _titles;
        private EditText[] _texts;

        public DummyPagerAdapter(string[] titles)
        {
            _titles = titles;
            _texts = new EditText[titles.Length];
            int i = 0;
            foreach (var title in titles)
            {
                // The views are built with the application context, not an activity.
                var editText = new EditText(global::Android.App.Application.Context);
                editText.SetText(new String(title), TextView.BufferType.Normal);
                _texts[i++] = editText;
            }
        }

        public override int Count
        {
            // The page count is fixed at three whatever the number of titles. The titles array
            // needs at least three entries, or page lookups go out of range.
            get { return 3; }
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new String(_titles[position]);
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            container.AddView(_texts[position]);
            return _texts[position];
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View) @object);
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // InstantiateItem returns the view itself, so a reference comparison identifies the
            // page.
            return view == @object;
        }
    }
}
