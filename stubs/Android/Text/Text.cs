// Stand-in for Android.Text, Android.Text.Style and Android.Text.Method (the Android framework): plain strings, spans kept but not drawn.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Java.Lang;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassNumber = 2,
    }

    public enum SpanTypes { InclusiveInclusive = 18 }

    public interface ISpanned : ICharSequence { }

    public interface IEditable : ICharSequence
    {
        IEditable Replace(int st, int en, ICharSequence text);
        IEditable Append(string text);
        void Clear();
    }

    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    public interface IInputFilter : IJavaObject
    {
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    public interface IKeyListener : IJavaObject { }

    public class TextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The arguments are dropped, unlike the Xamarin.Android class, which carries the text,
        /// start and counts.
        /// </summary>
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount) { }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { }
    }

    public class SpannableString : Java.Lang.Object, ISpanned
    {
        readonly string _text;
        public SpannableString(string text) { _text = text ?? ""; }
        public int Length() => _text.Length;
        public override string ToString() => _text;
        /// <summary>
        /// Spans are discarded here, unlike Android's SpannableString, which stores each span over
        /// its range.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public IEnumerator<char> GetEnumerator() => _text.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SpannableStringBuilder : SpannableString
    {
        public SpannableStringBuilder(string text) : base(text) { }
    }

    public static class Html
    {
        /// <summary>The text of the markup: tags dropped (&lt;br&gt; and &lt;p&gt; as line breaks), entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"<\s*br\s*/?\s*>|</\s*p\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            return new SpannableString(WebUtility.HtmlDecode(s).Trim());
        }
    }

    /// <summary>The old clipboard (Android.Text.ClipboardManager): the text is recorded for the host.</summary>
    public class ClipboardManager : Java.Lang.Object
    {
        public string Text { get => Android.StandIn.Phone.Record.Clipboard; set => Android.StandIn.Phone.Record.Clipboard = value; }
    }
}

namespace Android.Text.Style
{
    public class ImageSpan : Java.Lang.Object
    {
        public ImageSpan(Context context, int resourceId) { }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject { }
}
