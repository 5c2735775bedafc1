// Stand-in for Android.Widget text and button widgets (the Android framework): no rendering, state only.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        public enum BufferType { Normal = 0, Spannable = 1 }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId) { ActionId = actionId; }
            public ImeAction ActionId { get; }
            public bool Handled { get; set; } = true;
        }


        string _text = "";
        readonly List<ITextWatcher> _watchers = new List<ITextWatcher>();
        Editable _editable;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text { get => _text; set => SetTextInternal(value ?? ""); }
        public string Hint { get; set; }
        public string Error { get; set; }
        public InputTypes InputType { get; set; }
        public IKeyListener KeyListener { get; set; } = new KeyListenerImpl();
        public IInputFilter[] Filters { get; set; } = new IInputFilter[0];
        public Color CurrentTextColor { get; private set; }
        public IEditable EditableText => _editable ??= new Editable(this);
        internal Drawable[] CompoundDrawables = new Drawable[4];

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetText(int resId) => Text = AppResources.GetString(resId);
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString();
        public void SetTextColor(Color color) => CurrentTextColor = color;
        /// <summary>
        /// Does nothing in this stub, so the hint colour is not kept; Android's TextView applies
        /// the colour to the hint text.
        /// </summary>
        public void SetHintTextColor(Color color) { }
        /// <summary>
        /// Only stores the four drawables; Android also sets each drawable's bounds to its
        /// intrinsic size.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => CompoundDrawables = new[] { left, top, right, bottom };
        public void AddTextChangedListener(ITextWatcher watcher) => _watchers.Add(watcher);

        /// <summary>The keyboard's action key (Done, Next …) pressed in this field.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            if (EditorAction == null) return false;
            var e = new EditorActionEventArgs(action);
            EditorAction(this, e);
            return e.Handled;
        }

        internal void Replace(int start, int end, string with)
        {
            start = Math.Clamp(start, 0, _text.Length);
            end = Math.Clamp(end, start, _text.Length);
            var newText = _text.Substring(0, start) + with + _text.Substring(end);
            foreach (var f in Filters.Where(f => f != null))
            {
                var r = f.FilterFormatted(new Java.Lang.String(with), 0, with.Length, null, start, end);
                if (r != null) { with = r.ToString(); newText = _text.Substring(0, start) + with + _text.Substring(end); }
            }
            foreach (var w in _watchers.ToList()) w.BeforeTextChanged(new Java.Lang.String(_text), start, end - start, with.Length);
            _text = newText;
            foreach (var w in _watchers.ToList()) w.OnTextChanged(new Java.Lang.String(_text), start, end - start, with.Length);
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(_text), start, end - start, with.Length));
            foreach (var w in _watchers.ToList()) w.AfterTextChanged(EditableText);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(EditableText));
            OnTextReplaced();
        }

        internal virtual void OnTextReplaced() { }

        void SetTextInternal(string value) => Replace(0, _text.Length, value);

        sealed class KeyListenerImpl : Java.Lang.Object, IKeyListener { }

        /// <summary>The field's text as an editable: edits go through the view and fire its watchers.</summary>
        sealed class Editable : Java.Lang.Object, IEditable
        {
            readonly TextView _view;
            public Editable(TextView view) { _view = view; }
            public int Length() => _view._text.Length;
            public override string ToString() => _view._text;
            public IEditable Replace(int st, int en, Java.Lang.ICharSequence text) { _view.Replace(st, en, text?.ToString() ?? ""); return this; }
            public IEditable Append(string text) { _view.Replace(_view._text.Length, _view._text.Length, text); return this; }
            public void Clear() => _view.Replace(0, _view._text.Length, "");
            public IEnumerator<char> GetEnumerator() => _view._text.GetEnumerator();
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; Clickable = true; }
        /// <summary>
        /// The attribute set is ignored in this stub, whereas Android reads the widget's XML
        /// attributes from it.
        /// </summary>
        public EditText(Context context, IAttributeSet attrs) : this(context) { }
        public int SelectionStart { get; private set; }
        /// <summary>
        /// Only stores the index here, with no range check; Android's EditText throws an
        /// IndexOutOfBoundsException when the index lies outside the text.
        /// </summary>
        public void SetSelection(int index) => SelectionStart = index;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : this(context) { }
    }

    public class CompoundButton : Button
    {
        bool _checked;

        public CompoundButton(Context context) : base(context) { }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                (Parent as RadioGroup)?.ChildChecked(this as RadioButton);
            }
        }
        public virtual void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context, IAttributeSet attrs) : base(context) { }
        /// <summary>A radio button only checks itself; the group unchecks the others.</summary>
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Drawable Drawable { get; private set; }
        public void SetImageDrawable(Drawable d) => Drawable = d;
        public void SetImageResource(int resId) => Drawable = resId == 0 ? null : new Drawable(AppResources.Name(resId).name);
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : this(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        Toast(string text) { Text = text; }
        public string Text { get; private set; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(AppResources.GetString(resId));
        public void Show() => Phone.Record.Toast(Text);
        /// <summary>
        /// Does nothing in this stub; Android's Toast cancel hides the toast if it is showing, or
        /// keeps it from being shown.
        /// </summary>
        public void Cancel() { }
    }
}
