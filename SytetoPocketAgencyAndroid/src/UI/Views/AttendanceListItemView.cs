/*
 * Shows an attendance entry as a list row with its title, description and icon; a null description
 * or icon 0 hides that part.
 */
using Android.Content;
using Syteto.PocketAgency.Android.UI.Screens;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class AttendanceListItemView : ListItemView<AttendanceListItem>
    {
        public AttendanceListItemView(Context context) : base(context) { }

        public override void Bind(AttendanceListItem attendance)
        {
            Show(attendance.Title, attendance.Description, attendance.Icon);
        }
    }
}
