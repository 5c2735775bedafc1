/*
 * Posts a notification when a DownloadManager download completes, and tapping it opens the
 * downloaded file as a PDF. OnReceive acts only below Honeycomb and only for the DOWNLOAD_COMPLETE
 * action. AddNotification then asks GetFileProperties to look up the finished download by the id
 * carried in the intent, and puts a view intent for its local URI into the notification.
 */
using System;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Java.Lang;
using Uri = Android.Net.Uri;

namespace Syteto.PocketAgency.Android.Application.Utils
{
    [BroadcastReceiver]
    [IntentFilter(new string[] { "android.intent.action.DOWNLOAD_COMPLETE" })]
    public class DownloadBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // From Honeycomb on, StartDownload has DownloadManager show its own completion
            // notification, so this receiver stays silent there.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb)
            {
                string action = intent.Action;
                if ("android.intent.action.DOWNLOAD_COMPLETE".Equals(action))
                {
                    AddNotification(context,intent);
                }
            }
        }

        private void AddNotification(Context context, Intent intent)
        {
            var downloadTitle = context.GetString(Resource.String.DownloadContractCompletedTitle);
            var downloadMessage = context.GetString(Resource.String.PressHereToOpenBill);
            Tuple<string, string> fileProperties = GetFileProperties(context, intent);

            var builder =
                new NotificationCompat.Builder(context)
                    .SetSmallIcon(global::Android.Resource.Drawable.StatSysDownloadDone)
                    .SetAutoCancel(true)
                    .SetContentTitle(downloadTitle)
                    .SetContentText(downloadMessage);

            var intentServiceToSend = OpenDownloadIntent(fileProperties.Item2);
            // Request code 0 with UpdateCurrent reuses one pending intent and replaces its data.
            // The fixed notification id 77 below means each completed download replaces the
            // previous notification.
            var contentIntent = PendingIntent.GetActivity(context, 0, intentServiceToSend, PendingIntentFlags.UpdateCurrent);

            builder.SetContentIntent(contentIntent);

            ((NotificationManager)context.GetSystemService(Context.NotificationService)).Notify(77, builder.Build());
        }

        private Intent OpenDownloadIntent(string uri)
        {
            var openDownloadedBillIntent = new Intent(Intent.ActionView);
            // When the download did not succeed the URI is null, and the intent carries no data or
            // type.
            if (!string.IsNullOrEmpty(uri))
            {
                openDownloadedBillIntent.SetDataAndType(Uri.Parse(uri), "application/pdf");
            }

            return openDownloadedBillIntent;
        }

        private Tuple<string, string> GetFileProperties(Context context, Intent intent)
        {
            string fileName = null;
            string localUri = null;
            DownloadManager downloads = (DownloadManager)context.GetSystemService(Context.DownloadService);
            // A missing extra gives -1, which matches no download, so MoveToFirst fails and both
            // tuple items stay null.
            long downloadId = intent.GetLongExtra(DownloadManager.ExtraDownloadId, -1);
            var query = new DownloadManager.Query();
            query.SetFilterById(downloadId);
            ICursor c = downloads.InvokeQuery(query);
            int columnIndex = c.GetColumnIndex(DownloadManager.ColumnStatus);
            if (c.MoveToFirst() && c.GetInt(columnIndex) == (int)DownloadStatus.Successful)
            {
                columnIndex = c.GetColumnIndex(DownloadManager.ColumnLocalUri);
                localUri = c.GetString(columnIndex);

                // Item1 is the last segment of the local path, so a URI ending in
                // /Download/Conta-1.pdf yields Conta-1.pdf. Item2 is the URI string itself.
                fileName = System.IO.Path.GetFileName(new System.Uri(localUri).LocalPath);
            }

            c.Close();

            return new Tuple<string, string>(fileName,localUri);
        }
    }
}
