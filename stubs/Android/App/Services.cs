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
    public enum DownloadStatus { Pending = 1, Running = 2, Paused = 4, Successful = 8, Failed = 16 }
    public enum DownloadVisibility { Visible = 0, VisibleNotifyCompleted = 1, Hidden = 2 }
    [Flags] public enum PendingIntentFlags { UpdateCurrent = 0x8000000, OneShot = 0x40000000, CancelCurrent = 0x10000000 }

    /// <summary>Downloads with HttpClient into the data directory's Download folder, then broadcasts DOWNLOAD_COMPLETE.</summary>
    public class DownloadManager : Java.Lang.Object
    {
        public const string ActionDownloadComplete = "android.intent.action.DOWNLOAD_COMPLETE";
        public const string ExtraDownloadId = "extra_download_id";
        public const string ColumnStatus = "status";
        public const string ColumnLocalUri = "local_uri";
        public const string ColumnTitle = "title";
        public const string ColumnUri = "uri";
        static readonly string[] Columns = { ColumnStatus, ColumnLocalUri, ColumnTitle, ColumnUri };

        public class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri) { Uri = uri; }
            internal Android.Net.Uri Uri;
            internal string Title, Dir, FileName;
            public Request SetTitle(string title) { Title = title; return this; }
            public Request SetDestinationInExternalPublicDir(string dirType, string subPath) { Dir = dirType; FileName = subPath; return this; }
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

        public ICursor InvokeQuery(Query query) =>
            new ListCursor(Columns, Phone.Record.Downloads.Where(d => query.Ids == null || query.Ids.Contains(d.Id))
                .Select(d => new object[] { (int)d.Status, d.Status == DownloadStatus.Successful ? new Uri(Path.GetFullPath(d.LocalPath)).AbsoluteUri : null, d.Title, d.Url }).ToList());
    }

    /// <summary>A cursor over rows held in memory.</summary>
    sealed class ListCursor : Java.Lang.Object, ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows;
        int _pos = -1;
        public ListCursor(string[] columns, List<object[]> rows) { _columns = columns; _rows = rows; }
        public int Count => _rows.Count;
        public bool MoveToFirst() { _pos = 0; return _rows.Count > 0; }
        public bool MoveToNext() => ++_pos < _rows.Count;
        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
        public string GetString(int i) => _rows[_pos][i]?.ToString();
        public int GetInt(int i) => Convert.ToInt32(_rows[_pos][i]);
        public long GetLong(int i) => Convert.ToInt64(_rows[_pos][i]);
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
        public void Cancel(int id) { }
    }

    public class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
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
        public string Host => _uri?.Host;
        public string Path => _uri?.AbsolutePath;
        public string Query => _uri?.Query.TrimStart('?');
        public IList<string> PathSegments => (Path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries).Select(System.Uri.UnescapeDataString).ToList();
        public string LastPathSegment => PathSegments.LastOrDefault();
        public string GetQueryParameter(string key) =>
            (Query ?? "").Split('&').Select(p => p.Split('=', 2)).Where(p => System.Uri.UnescapeDataString(p[0]) == key).Select(p => p.Length > 1 ? System.Uri.UnescapeDataString(p[1]) : "").FirstOrDefault();
        public override string ToString() => _text;
        public override bool Equals(object obj) => obj is Uri u && u._text == _text;
        public override int GetHashCode() => _text.GetHashCode();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public enum State { Connecting = 0, Connected = 1, Suspended = 2, Disconnecting = 3, Disconnected = 4, Unknown = 5 }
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
