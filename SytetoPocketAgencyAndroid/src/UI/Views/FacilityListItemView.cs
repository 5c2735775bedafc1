/*
 * Shows an installation as a row titled with its Id; a null address hides the description line.
 */
using Android.Content;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class FacilityListItemView : ListItemView<Install>
    {
        public FacilityListItemView(Context context) : base(context) { }

        public override void Bind(Install facility)
        {
            Show(facility.Id, facility.Address?.ToString());
        }
    }
}
