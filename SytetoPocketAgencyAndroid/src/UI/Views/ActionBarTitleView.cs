/*
 * Holds the title and icon views of the action bar's custom layout and fills them for the screen
 * being shown.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// The action bar's custom view (ActionBarTitleLayout): the current screen's icon and title.
    /// </summary>
    public class ActionBarTitleView
    {
        private readonly TextView _titleTextView;
        private readonly ImageView _iconImageView;

        public ActionBarTitleView(Activity activity, View view)
        {
            _titleTextView = view.FindViewById<TextView>(Resource.Id.titleTextView);
            _iconImageView = view.FindViewById<ImageView>(Resource.Id.iconImageView);
        }

        public void Bind(Drawable icon, string title)
        {
            // A null drawable, which FragmentAttribute.GetIcon gives for a screen without an icon,
            // clears the image.
            _iconImageView.SetImageDrawable(icon);
            _titleTextView.Text = title;
        }
    }
}
