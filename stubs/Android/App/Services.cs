// Stand-in for Android.App system services (DownloadManager, NotificationManager, PendingIntent) and Android.Net (the Android framework).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.StandIn;

namespace Android.App
{
    public enum DownloadStatus { Running = 2, Successful = 8, Failed = 16 }
    public enum DownloadVisibility { VisibleNotifyCompleted = 1 }
    [Flags] public enum PendingIntentFlags { UpdateCurrent = 0x8000000 }

    /// <summary>Downloads with HttpClient into the data directory's Download folder, then broadcasts DOWNLOAD_COMPLETE.</summary>
    public class DownloadManager : Java.Lang.Object
    {
        public const string ActionDownloadComplete = "android.intent.action.DOWNLOAD_COMPLETE";
        public const string ExtraDownloadId = "extra_download_id";
        public const string ColumnStatus = "status";
        public const string ColumnLocalUri = "local_uri";
        static readonly string[] Columns = { ColumnStatus, ColumnLocalUri };

        public class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri) { Uri = uri; }
            internal Android.Net.Uri Uri;
            internal string Title, Dir, FileName;
            public Request SetTitle(string title) { Title = title; return this; }
            public Request SetDestinationInExternalPublicDir(string dirType, string subPath) { Dir = dirType; FileName = subPath; return this; }
            /// <summary>
            /// Notification settings are ignored here, so no download notification appears.
            /// Android's DownloadManager shows one.
            /// </summary>
            public Request SetShowRunningNotification(bool show) => this;
            public Request SetNotificationVisibility(DownloadVisibility visibility) => this;
        }

        public class Query : Java.Lang.Object
        {
            internal long[] Ids;
            public Query SetFilterById(params long[] ids) { Ids = ids; return this; }
        }

        public long Enqueue(Request request)
        {
            var d = Phone.Record.AddDownload(request.Uri.ToString(), request.Title);
            // The file goes under the app's data directory, defaulting to Download, rather than
            // Android's external public directory of that type.
            var dir = Path.Combine(Phone.DataDir, request.Dir ?? "Download");
            d.LocalPath = Path.Combine(dir, request.FileName ?? Path.GetFileName(new Uri(d.Url).LocalPath));
            UiThread.Current.OperationStarted();
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    Directory.CreateDirectory(dir);
                    using var client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(20) };
                    File.WriteAllBytes(d.LocalPath, await client.GetByteArrayAsync(d.Url));
                    d.Status = DownloadStatus.Successful;
                }
                catch (Exception e) { d.Status = DownloadStatus.Failed; d.Error = e.Message; }
                UiThread.Current.Enqueue(() =>
                {
                    var done = new Intent(ActionDownloadComplete);
                    done.PutExtra(ExtraDownloadId, d.Id);
                    Broadcasts.Send(done);
                });
                UiThread.Current.OperationCompleted();
            });
            return d.Id;
        }

        /// <summary>
        /// Only the status and local_uri columns exist here, so GetColumnIndex gives -1 for any
        /// other. Android's cursor has many more columns.
        /// </summary>
        public ICursor InvokeQuery(Query query) =>
            new ListCursor(Columns, Phone.Record.Downloads.Where(d => query.Ids == null || query.Ids.Contains(d.Id))
                .Select(d => new object[] { (int)d.Status, d.Status == DownloadStatus.Successful ? new Uri(Path.GetFullPath(d.LocalPath)).AbsoluteUri : null }).ToList());
    }

    /// <summary>A cursor over rows held in memory.</summary>
    sealed class ListCursor : Java.Lang.Object, ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows;
        int _pos = -1;
        public ListCursor(string[] columns, List<object[]> rows) { _columns = columns; _rows = rows; }
        public bool MoveToFirst() { _pos = 0; return _rows.Count > 0; }
        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
        public string GetString(int i) => _rows[_pos][i]?.ToString();
        public int GetInt(int i) => Convert.ToInt32(_rows[_pos][i]);
        public void Close() { }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        internal PendingIntent ContentIntent;
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => Phone.Record.Notify(id, notification.Title, notification.Text);
    }

    public class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
        /// <summary>
        /// The requestCode and flags are ignored, so each call only wraps its intent. Android uses
        /// both to match an existing pending intent and to update its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
    }
}

namespace Android.Net
{
    /// <summary>A URI as its text, with the parts the app reads.</summary>
    public class Uri : Java.Lang.Object
    {
        readonly string _text;
        readonly System.Uri _uri;
        Uri(string text) { _text = text; System.Uri.TryCreate(text, UriKind.Absolute, out _uri); }
        public static Uri Parse(string text) => new Uri(text);
        public string Scheme { get { var i = _text.IndexOf(':'); return i > 0 ? _text.Substring(0, i) : null; } }
        public string Path => _uri?.AbsolutePath;
        public IList<string> PathSegments => (Path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries).Select(System.Uri.UnescapeDataString).ToList();
        public string LastPathSegment => PathSegments.LastOrDefault();
        public override string ToString() => _text;
        public override bool Equals(object obj) => obj is Uri u && u._text == _text;
        public override int GetHashCode() => _text.GetHashCode();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public enum State { Connected = 1 }
        /// <summary>
        /// Every network reports Connected here, while Android reports each network's actual state.
        /// </summary>
        public State GetState() => State.Connected;
    }

    /// <summary>The phone is always online (the network itself decides what answers).</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo[] GetAllNetworkInfo() => new[] { new NetworkInfo() };
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => SharedPrefs.Get(AppResources.PackageName + "_preferences");
    }
}
