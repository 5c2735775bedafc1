using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.Content;
using Java.Lang;
using Android.Text;
using Android.Text.Method;
using ClipboardManager = Android.Text.ClipboardManager;

namespace Syteto.PocketAgency.Android.UI.Adapters
{
    /// <summary>
    /// Shows each barcode in a read-only EditText; focusing one copies its text to the clipboard
    /// and shows a toast.
    /// </summary>
    public class BarCodeAdapter : ArrayAdapter
    {
        private List<View> views = new List<View>();
        private int _resource;
        private ClipboardManager _clipboardManager;
        private Toast _toastMessage;
        private string _message;

        public BarCodeAdapter(Context context, int resource, object[] objects)
            : base(context, resource, objects)
        {
            _message = context.GetString(Resource.String.CopiedToClipboardX);
            _resource = resource;
            _toastMessage = Toast.MakeText(Context, Resource.String.CopiedToClipboardX, ToastLength.Short);
            _clipboardManager = (ClipboardManager) Context.GetSystemService(Context.ClipboardService);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            string barcode = (string) GetItem(position);

            // Views are never reused, and every call adds another entry to views, so the list
            // grows with each redraw.
            EditText item = (EditText) LayoutInflater.From(Context).Inflate(_resource, null);

            item.Text = barcode;
            item.FocusChange += ItemFocus;
            // Clearing KeyListener blocks typing while keeping the field focusable, which is what
            // triggers the copy.
            item.KeyListener = null;
            views.Add(item);
            return item;
        }

        private void ItemFocus(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                var item = (EditText) sender;
                CopyToClipBoard(item.Text);

                // The earlier toast is cancelled so rapid taps do not queue up messages.
                _toastMessage.Cancel();
                // The message format gets the field's index in views, which is the order GetView
                // was called, not necessarily the list position.
                _toastMessage = Toast.MakeText(Context, string.Format(_message, views.IndexOf(item)), ToastLength.Long);
                _toastMessage.Show();
            }
        }

        public void CopyToClipBoard(string text)
        {
            _clipboardManager.Text = text;
        }
    }
}
