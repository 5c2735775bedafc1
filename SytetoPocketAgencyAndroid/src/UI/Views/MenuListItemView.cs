/*
 * Shows a MenuListItem as a menu row, with the item's title text and its drawable icon. Both views
 * are found once in the constructor.
 */
using Android.Content;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class MenuListItemView : GenericListItemView<MenuListItem>
    {
        private TextView _titleTextView;
        private ImageView _iconImageView;

        public MenuListItemView(Context context)
            : base(context)
        {
            Inflate(Context, Resource.Layout.view_menu_list_item, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
            _iconImageView = FindViewById<ImageView>(Resource.Id.iconImageView);
        }

        public override void Bind(MenuListItem menu)
        {
            _titleTextView.Text = menu.Title;
            // The drawable is set as given, so a null Icon leaves the image view empty.
            _iconImageView.SetImageDrawable(menu.Icon);
        }
    }
}
