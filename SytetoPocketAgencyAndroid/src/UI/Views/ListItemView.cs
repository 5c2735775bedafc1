using Android.Content;
using Android.Views;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// Row with a title, a description and an icon, from view_list_item; the rows below show the
    /// parts their item has and hide the rest.
    /// </summary>
    public abstract class ListItemView<T> : GenericListItemView<T>
    {
        protected TextView _titleTextView;
        protected TextView _descriptionTextView;
        protected ImageView _iconImageView;

        protected ListItemView(Context context) : base(context)
        {
            Inflate(Context, Resource.Layout.view_list_item, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
            _descriptionTextView = FindViewById<TextView>(Resource.Id.descriptionTextView);
            _iconImageView = FindViewById<ImageView>(Resource.Id.iconImageView);
        }

        protected void Show(string title, string description = null, int icon = 0)
        {
            _titleTextView.Text = title;
            _descriptionTextView.Text = description;
            _descriptionTextView.Visibility = description == null ? ViewStates.Gone : ViewStates.Visible;
            _iconImageView.SetImageResource(icon);
            _iconImageView.Visibility = icon == 0 ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
