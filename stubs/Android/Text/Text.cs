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
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextVariationEmailAddress = 0x20, TextVariationPassword = 0x80, TextVariationPersonName = 0x60,
        TextFlagCapCharacters = 0x1000, TextFlagCapWords = 0x2000, TextFlagCapSentences = 0x4000, TextFlagMultiLine = 0x20000,
        NumberFlagDecimal = 0x2000, NumberFlagSigned = 0x1000, NumberVariationPassword = 0x10,
    }

    public enum SpanTypes { InclusiveInclusive = 18, InclusiveExclusive = 17, ExclusiveExclusive = 33, ExclusiveInclusive = 34 }

    public interface ISpanned : ICharSequence { }
    public interface ISpannable : ISpanned { void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags); }

    public interface IEditable : ICharSequence
    {
        IEditable Replace(int st, int en, ICharSequence text);
        IEditable Replace(int st, int en, string text);
        IEditable Append(string text);
        IEditable Insert(int where, string text);
        IEditable Delete(int st, int en);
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
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;
        public SpannableString(string text) { _text = text ?? ""; }
        public SpannableString(ICharSequence text) : this(text?.ToString()) { }
        public int Length() => _text.Length;
        public char CharAt(int i) => _text[i];
        public override string ToString() => _text;
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public IEnumerator<char> GetEnumerator() => _text.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SpannableStringBuilder : SpannableString
    {
        public SpannableStringBuilder(string text) : base(text) { }
        public SpannableStringBuilder(ICharSequence text) : base(text) { }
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
        public static ISpanned FromHtml(string source, int flags) => FromHtml(source);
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
        public ImageSpan(Android.Graphics.Drawables.Drawable d) { }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject { }
    public class DigitsKeyListener : Java.Lang.Object, IKeyListener
    {
        public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener();
    }
}
