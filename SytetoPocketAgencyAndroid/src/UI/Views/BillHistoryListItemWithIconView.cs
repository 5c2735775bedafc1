using Android.Content;
using Android.Views;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// The bill row with its icon shown.
    /// </summary>
    public class BillHistoryListItemWithIconView : BillHistoryListIemView
    {
        public BillHistoryListItemWithIconView(Context context) : base(context)
        {
            _imageView.Visibility = ViewStates.Visible;
        }
    }
}
