/*
 * Activity helpers that download a file into the public Downloads folder through DownloadManager
 * and build file names for it. StartDownload picks a free name with GetUniqueFilename before
 * enqueueing and chooses the notification style by SDK level. RegisterDownloadIntent and
 * UnregisterDownloadIntent branch on the same Honeycomb check, so the receiver (or null) returned
 * by the first is what should be passed to the second. Below Honeycomb that receiver posts the
 * completion notification itself.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Syteto.PocketAgency.Android.Application.Utils;
using Java.IO;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;

namespace Syteto.PocketAgency.Android.Extensions
{
    public static class DownloadExtensions
    {
        /// <summary>
        /// Starts the download.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="url">The URL.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="title">The title.</param>
        public static void StartDownload(this Activity activity, string url, string fileName, string title)
        {
            DownloadManager.Request request = new DownloadManager.Request(Uri.Parse(url));

            string uniqueFileName = GetUniqueFilename(fileName);
            request.SetDestinationInExternalPublicDir(Environment.DirectoryDownloads, uniqueFileName);

            request.SetTitle(title);

            // Before Honeycomb only the running notification is shown, and
            // DownloadBroadcastReceiver announces completion. Later versions keep a notification
            // visible after the download completes.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb) 
            {
                request.SetShowRunningNotification(true);
            } 
            else  
            {
                request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
            }

            DownloadManager dm = (DownloadManager) activity.GetSystemService(Context.DownloadService);
            dm.Enqueue(request);
        }

        /// <summary>
        /// Gets the unique filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        private static string GetUniqueFilename(string filename)
        {
            var uniqueName = filename;
            var directory = Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads);
            int count = 0;

            // Suffixes are always built from the original name, so "Conta.pdf" tries
            // "Conta-1.pdf", then "Conta-2.pdf", and so on until no file with that name exists in
            // Downloads.
            while (new File(directory, uniqueName).Exists())
            {
                count += 1;
                // Once a collision occurs the name must contain a dot, because without one
                // LastIndexOf gives -1 and Substring throws ArgumentOutOfRangeException. With
                // several dots, only the last one separates the extension.
                var lastDotIndex = filename.LastIndexOf(".");
                var name = filename.Substring(0, lastDotIndex);
                var ext = filename.Substring(lastDotIndex + 1);

                uniqueName = string.Format("{0}-{1}.{2}", name, count, ext);
            }

            return uniqueName;
        }

        /// <summary>
        /// Registers the download intent.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <returns></returns>
        public static DownloadBroadcastReceiver RegisterDownloadIntent(this Activity activity)
        {
            // Returns null from Honeycomb on, because there the system shows the completion
            // notification.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb)
            {
                var filter = new IntentFilter("android.intent.action.DOWNLOAD_COMPLETE");
                var downloadReceiver = new DownloadBroadcastReceiver();
                activity.RegisterReceiver(downloadReceiver, filter);
                return downloadReceiver;
            }

            return null;
        }

        /// <summary>
        /// Unregisters the download intent.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="downloadReceiver">The download receiver.</param>
        public static void UnregisterDownloadIntent(this Activity activity, DownloadBroadcastReceiver downloadReceiver)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb)
            {
                activity.UnregisterReceiver(downloadReceiver);
            }
        }

        /// <summary>
        /// Gets the name of the file by period.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="period">The period.</param>
        /// <param name="resourceString">The resource string.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public static string GetFileNameByPeriod(this Activity activity, DateTime period, int resourceString, string extension = "pdf")
        {
            // "MMyyyy" gives a two-digit month followed by a four-digit year with no separator. A
            // period in March with resource text T therefore gives "T03", then the year, then
            // ".pdf".
            string month = period.ToString("MMyyyy", new CultureInfo("pt-BR")).ToUpper();
            string title = activity.GetString(resourceString);
            return string.Format("{0}{1}.{2}", title, month, extension);
        }
    }
}
