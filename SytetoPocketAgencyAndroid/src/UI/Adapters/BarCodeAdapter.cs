/*
 * Shows barcode strings as rows that can't be typed into. When a row gains focus, its text is
 * copied to the clipboard and a toast names the block that was copied. One toast field is shared
 * and replaced on each focus, so the old message is cancelled before the new one shows.
 */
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
    public class BarCodeAdapter : ArrayAdapter
    {
        private int _resource;
        private ClipboardManager _clipboardManager;
        private Toast _toastMessage;
        private string _message;

        public BarCodeAdapter(Context context, int resource, object[] objects)
            : base(context, resource, objects)
        {
            // This format string is filled in ItemFocus with the 1-based block number.
            _message = context.GetString(Resource.String.CopiedToClipboardX);
            _resource = resource;
            // An initial toast exists so that the Cancel call in ItemFocus has an object to act on
            // the first time any row gains focus.
            _toastMessage = Toast.MakeText(Context, Resource.String.CopiedToClipboardX, ToastLength.Short);
            _clipboardManager = (ClipboardManager) Context.GetSystemService(Context.ClipboardService);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            string barcode = (string) GetItem(position);

            // A fresh view is inflated on every call, and the focus handler below is attached to
            // that new view.
            EditText item = (EditText) LayoutInflater.From(Context).Inflate(_resource, null);

            item.Text = barcode;
            // The lambda captures this row's position so the toast can name the right block.
            item.FocusChange += (sender, e) => ItemFocus(sender, e, position);
            // Removing the key listener stops typing from changing the barcode text.
            item.KeyListener = null;
            return item;
        }

        private void ItemFocus(object sender, View.FocusChangeEventArgs e, int position)
        {
            if (e.HasFocus)
            {
                var item = (EditText) sender;
                CopyToClipBoard(item.Text);

                // Cancelling first means quick focus changes show only the newest message instead
                // of queuing several toasts.
                _toastMessage.Cancel();
                // The message format gets the block's number, counted from 1.
                _toastMessage = Toast.MakeText(Context, string.Format(_message, position + 1), ToastLength.Long);
                _toastMessage.Show();
            }
        }

        public void CopyToClipBoard(string text)
        {
            _clipboardManager.Text = text;
        }
    }
}
