// Stand-in for the Java runtime bindings (Java.Lang, Java.IO, Java.Net, Java.Interop, Org.Json): plain .NET objects, no JVM.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Lang
{
    public interface IJavaObject : IDisposable { }

    public class Object : IJavaObject
    {
        public Object() { }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(Object[] value) => value == null ? null : new Array(value);
        public static explicit operator string(Object value) => value?.ToString();
    }

    /// <summary>A Java array held as an object (FilterResults.Values).</summary>
    public class Array : Object
    {
        /// <summary>
        /// The items are dropped: this object holds none of them, unlike a Java array.
        /// </summary>
        public Array(Object[] items) { }
    }

    public interface ICharSequence : IEnumerable<char> { int Length(); string ToString(); }

    public sealed class String : Object, ICharSequence
    {
        readonly string _value;
        public String(string value) { _value = value ?? ""; }
        public int Length() => _value.Length;
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String s && s._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
        public IEnumerator<char> GetEnumerator() => _value.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class Boolean : Object
    {
        public static readonly Boolean False = new Boolean(false);
        public bool Value { get; }
        public Boolean(bool value) { Value = value; }
        public override string ToString() => Value ? "true" : "false";
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class Thread : Object
    {
        public string Name { get; set; }
        /// <summary>
        /// A new object on each call, named after the .NET thread or "main"; Java returns the same
        /// Thread object for the same thread.
        /// </summary>
        public static Thread CurrentThread() => new Thread { Name = System.Threading.Thread.CurrentThread.Name ?? "main" };
    }

}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }

    public class File : Java.Lang.Object
    {
        public string Path { get; }
        public File(string path) { Path = path; }
        public File(File dir, string name) { Path = System.IO.Path.Combine(dir.Path, name); }
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public override string ToString() => Path;
    }

    public class InputStreamReader : Java.Lang.Object
    {
        readonly System.IO.StreamReader _reader;
        public InputStreamReader(System.IO.Stream stream) { _reader = new System.IO.StreamReader(stream); }
        public int Read(char[] buffer)
        {
            var n = _reader.Read(buffer, 0, buffer.Length);
            return n == 0 ? -1 : n;
        }
    }
}

namespace Java.Net
{
    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }

    public class URL : Java.Lang.Object
    {
        readonly System.Uri _uri;
        public URL(string spec)
        {
            if (!System.Uri.TryCreate(spec, UriKind.Absolute, out _uri)) throw new MalformedURLException(spec);
        }
        /// <summary>
        /// Gives an HttpURLConnection whatever the scheme, where Java picks the connection class
        /// from the URL's protocol.
        /// </summary>
        public URLConnection OpenConnection() => new HttpURLConnection(_uri);
        public override string ToString() => _uri.ToString();
    }

    public class URLConnection : Java.Lang.Object
    {
        protected readonly System.Uri Uri;
        public URLConnection(System.Uri uri) { Uri = uri; }
        public virtual System.IO.Stream InputStream
        {
            get
            {
                try
                {
                    using var client = new System.Net.Http.HttpClient();
                    return new System.IO.MemoryStream(client.GetByteArrayAsync(Uri).GetAwaiter().GetResult());
                }
                catch (System.Exception e) { throw new Java.IO.IOException(e.Message); }
            }
        }
    }

    public class HttpURLConnection : URLConnection
    {
        public HttpURLConnection(System.Uri uri) : base(uri) { }
        public void Disconnect() { }
    }

    public static class URLEncoder
    {
        /// <summary>
        /// enc is ignored and UTF-8 is always used, where Java encodes with the named charset.
        /// </summary>
        public static string Encode(string s, string enc) => System.Net.WebUtility.UrlEncode(s);
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class ExportFieldAttribute : Attribute
    {
        public ExportFieldAttribute(string name) { }
    }
}

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }

    public class JSONObject : Java.Lang.Object
    {
        readonly System.Text.Json.JsonElement _e;
        internal JSONObject(System.Text.Json.JsonElement e) { _e = e; }
        public JSONObject(string json)
        {
            try { _e = System.Text.Json.JsonDocument.Parse(json).RootElement; }
            catch (System.Exception e) { throw new JSONException(e.Message); }
        }
        System.Text.Json.JsonElement Get(string name)
        {
            if (_e.ValueKind != System.Text.Json.JsonValueKind.Object || !_e.TryGetProperty(name, out var v)) throw new JSONException("No value for " + name);
            return v;
        }
        public JSONArray GetJSONArray(string name) => new JSONArray(Get(name));
        public string GetString(string name) { var v = Get(name); return v.ValueKind == System.Text.Json.JsonValueKind.String ? v.GetString() : v.GetRawText(); }
    }

    public class JSONArray : Java.Lang.Object
    {
        readonly System.Text.Json.JsonElement _e;
        internal JSONArray(System.Text.Json.JsonElement e) { _e = e; }
        public int Length() => _e.GetArrayLength();
        /// <summary>
        /// An index out of range throws .NET's IndexOutOfRangeException rather than JSONException
        /// as on Android, and an element that is not an object is wrapped without a check.
        /// </summary>
        public JSONObject GetJSONObject(int i) => new JSONObject(_e[i]);
    }
}
