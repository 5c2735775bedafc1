using Android.Content;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// A hint's title; HintListItemChildView shows each of its texts.
    /// </summary>
    public class HintListItemView : ListItemView<string>
    {
        public HintListItemView(Context context) : base(context) { }

        public override void Bind(string title)
        {
            Show(title);
        }
    }

    public class HintListItemChildView : HintListItemView
    {
        public HintListItemChildView(Context context) : base(context) { }
    }
}
