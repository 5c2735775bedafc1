using Android.Content;
using Android.Views;
using Android.Widget;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    /// <summary>
    /// Spinner adapter whose first row is a "nothing selected" view inflated from a layout; that
    /// row has no item, so a spinner on it gives a null SelectedItem. The other rows are the
    /// wrapped adapter's, one position further down.
    /// </summary>
    public class NothingSelectedSpinnerAdapter : BaseAdapter, ISpinnerAdapter
    {
        private readonly ISpinnerAdapter _adapter;
        private readonly int _nothingSelectedLayout;
        private readonly LayoutInflater _layoutInflater;

        public NothingSelectedSpinnerAdapter(ISpinnerAdapter adapter, int nothingSelectedLayout, Context context)
        {
            _adapter = adapter;
            _nothingSelectedLayout = nothingSelectedLayout;
            _layoutInflater = LayoutInflater.From(context);
        }

        public override int Count
        {
            get { return _adapter.Count + 1; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position == 0 ? null : _adapter.GetItem(position - 1);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return position == 0
                ? _layoutInflater.Inflate(_nothingSelectedLayout, parent, false)
                : _adapter.GetView(position - 1, null, parent);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return position == 0 ? new View(_layoutInflater.Context) : _adapter.GetDropDownView(position - 1, null, parent);
        }
    }
}
