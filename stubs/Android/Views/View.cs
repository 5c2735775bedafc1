// Stand-in for Android.Views (the Android framework): a view tree holding state only, no measuring or drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    [Flags] public enum SoftInput { StateHidden = 2, AdjustResize = 0x10, AdjustPan = 0x20 }
    public enum WindowFeatures { NoTitle = 1 }

    public interface IViewParent { }

    public class View : Java.Lang.Object
    {
        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        ViewStates _visibility;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get => _visibility; set => _visibility = value; }
        public virtual bool Enabled { get; set; } = true;
        public bool Focusable { get; set; }
        public bool Clickable { get; set; }
        /// <summary>android:layout_gravity from the layout XML (DrawerLayout reads it to tell drawers).</summary>
        internal string LayoutGravity;
        public IViewParent Parent { get; internal set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public Java.Lang.Object WindowToken => Owner;
        public bool IsFocused => OwnerActivity?.Focused == this;

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        internal Android.App.Activity OwnerActivity => Activities.Of(Context);
        Java.Lang.Object Owner => OwnerActivity;

        internal bool HasClickHandler => Click != null;

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool RequestFocus()
        {
            var a = OwnerActivity;
            // Focusable is not checked here; Android's requestFocus returns false for a view that
            // cannot take focus.
            if (a == null || Visibility != ViewStates.Visible) return false;
            var old = a.Focused;
            if (old == this) return true;
            a.Focused = this;
            old?.OnFocusChanged(false);
            OnFocusChanged(true);
            return true;
        }

        public void ClearFocus()
        {
            var a = OwnerActivity;
            if (a?.Focused != this) return;
            a.Focused = null;
            OnFocusChanged(false);
        }

        internal void OnFocusChanged(bool hasFocus)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));
        }

        public View FindViewById(int id) => Find(id);
        public T FindViewById<T>(int id) where T : View => Find(id) as T;
        internal virtual View Find(int id) => Id == id && id != -1 ? this : null;
        /// <summary>Views below this one that the tree holds (children, list headers and rows) for searches and the screen text.</summary>
        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        public static View Inflate(Context context, int resource, ViewGroup root) => new LayoutInflater(context).Inflate(resource, root);

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
    }

    public class ViewGroup : View, IViewParent
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        internal override IEnumerable<View> Children => _children;

        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            if (index < 0 || index > _children.Count) _children.Add(child); else _children.Insert(index, child);
        }
        public virtual void RemoveView(View child) { if (_children.Remove(child)) child.Parent = null; }
        public virtual void RemoveAllViews() { foreach (var c in _children) c.Parent = null; _children.Clear(); }

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -1) { }
        public float DimAmount { get; set; }
        public SoftInput SoftInputMode { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        internal Window() { }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public void SetSoftInputMode(SoftInput mode) => Attributes.SoftInputMode = mode;
        /// <summary>
        /// Always true here, with nothing recorded; Android's Window reports whether the feature is
        /// supported and throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures feature) => true;
        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        /// <summary>
        /// The drawable is ignored here; Android's Window uses it as the window background.
        /// </summary>
        public void SetBackgroundDrawable(Drawable d) { }
    }

    /// <summary>Builds views from the app's layout XML.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflater.Inflate(Context, resource, root, attachToRoot);
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object { }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    public enum ImeAction { ImeNull = 0, Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>Whether the soft keyboard is up (typing shows it, hiding lowers it).</summary>
        public bool KeyboardShown { get; internal set; }
        /// <summary>
        /// The token and flags are ignored and the keyboard is always lowered, returning whether it
        /// was up; Android's InputMethodManager checks the token against the focused window and
        /// honours the flags.
        /// </summary>
        public bool HideSoftInputFromWindow(Java.Lang.Object windowToken, HideSoftInputFlags flags) { var was = KeyboardShown; KeyboardShown = false; return was; }
        public bool HideSoftInputFromWindow(Java.Lang.Object windowToken, int flags) => HideSoftInputFromWindow(windowToken, (HideSoftInputFlags)flags);
    }
}
