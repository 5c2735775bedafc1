/*
 * Shows a help entry as a row with its title and description, hiding the description when it is
 * null.
 */
using Android.Content;
using Syteto.PocketAgency.Android.UI.Screens;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class HelpListItemView : ListItemView<HelpListItem>
    {
        public HelpListItemView(Context context) : base(context) { }

        public override void Bind(HelpListItem item)
        {
            Show(item.Title, item.Description);
        }
    }
}
