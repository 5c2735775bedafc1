// Stand-in for Android.App dialogs and toasts' kin (the Android framework): dialogs are recorded as open so the phone can print and answer them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        IDialogInterfaceOnDismissListener _dismissListener;
        IDialogInterfaceOnCancelListener _cancelListener;

        public Dialog(Context context) { Context = context; Window = new Window(this); }
        public Dialog(Context context, int theme) : this(context) { }

        public Context Context { get; }
        public Window Window { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public string Title { get; protected set; }
        public View ContentView { get; private set; }
        /// <summary>Set by DialogFragment: its dialog's dismissal is the fragment's.</summary>
        internal Android.Support.V4.App.DialogFragment Owner;

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        public virtual void SetTitle(string title) => Title = title;
        public virtual void SetTitle(int resId) => Title = AppResources.GetString(resId);
        public void SetContentView(View view) => ContentView = view;
        public void SetContentView(int layoutResId) => ContentView = LayoutInflater.From(Context).Inflate(layoutResId, null);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById(id) as T;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => _dismissListener = listener;
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => _cancelListener = listener;

        public virtual void Show()
        {
            if (IsShowing) return;
            OnCreateOnce();
            IsShowing = true;
            Phone.Record.DialogShown(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        bool _created;
        void OnCreateOnce() { if (!_created) { _created = true; OnCreate(null); } }
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

        public void Hide() { IsShowing = false; Phone.Record.DialogHidden(this); }

        public virtual void Dismiss()
        {
            if (!IsShowing && !Phone.Record.Dialogs.Contains(this)) return;
            IsShowing = false;
            Phone.Record.DialogHidden(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
            _dismissListener?.OnDismiss(this);
            Owner?.DialogDismissed(this);
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            _cancelListener?.OnCancel(this);
            Owner?.OnCancel(this);
            Dismiss();
        }

        /// <summary>Dismissed without telling the fragment (the fragment is going away itself).</summary>
        internal void DismissQuietly()
        {
            IsShowing = false;
            Phone.Record.DialogHidden(this);
        }

        internal virtual IEnumerable<string> Buttons => Enumerable.Empty<string>();
        internal virtual IReadOnlyList<string> ListItems => null;
        internal virtual string Message => null;
        internal virtual bool Press(string which) => false;
    }

    public class AlertDialog : Dialog
    {
        internal readonly Dictionary<DialogButtonType, (string text, Action<int> onClick)> ButtonMap = new Dictionary<DialogButtonType, (string, Action<int>)>();
        internal string[] Items;
        internal Action<int> OnItem;
        string _message;

        protected internal AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => _message = message;
        public void SetView(View view) => SetContentView(view);
        public void SetIcon(int resId) { }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => SetButton((DialogButtonType)whichButton, text, handler);
        public void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler) =>
            ButtonMap[which] = (text, w => handler?.Invoke(this, new DialogClickEventArgs(w)));

        internal override string Message => _message;
        internal override IEnumerable<string> Buttons => ButtonMap.OrderBy(b => -(int)b.Key).Select(b => b.Key.ToString().ToLowerInvariant() + ": " + b.Value.text);
        internal override IReadOnlyList<string> ListItems => Items;

        /// <summary>Presses a button ("positive", "negative", "neutral") or list item ("0", "1" …); the dialog then closes, as Android's do.</summary>
        internal override bool Press(string which)
        {
            if (int.TryParse(which, out var n) && Items != null && n >= 0 && n < Items.Length)
            {
                OnItem?.Invoke(n);
                Dismiss();
                return true;
            }
            if (!Enum.TryParse<DialogButtonType>(which, true, out var type) || !ButtonMap.TryGetValue(type, out var b)) return false;
            b.onClick?.Invoke((int)type);
            Dismiss();
            return true;
        }

        public class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, new AlertDialog(context)) { }
            public Builder(Context context, int theme) : this(context) { }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public ProgressDialog(Context context, int theme) : base(context) { }
        public bool Indeterminate { get; set; }
        public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, true, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate) => Show(context, title, message, indeterminate, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var d = new ProgressDialog(context) { Indeterminate = indeterminate };
            d.SetTitle(title);
            d.SetMessage(message);
            d.SetCancelable(cancelable);
            d.Show();
            return d;
        }
    }

}

namespace Android.StandIn
{
    using Android.App;

    /// <summary>The alert dialog builders of Android.App and Android.Support.V7.App (same calls, each returning its own type).</summary>
    public abstract class AlertBuilder<TB, TD> : Java.Lang.Object where TB : AlertBuilder<TB, TD> where TD : AlertDialog
    {
        protected readonly TD D;
        bool _cancelable = true;
        protected AlertBuilder(Context context, TD dialog) { Context = context; D = dialog; }
        public Context Context { get; }
        TB Self => (TB)this;

        public TB SetTitle(string title) { D.SetTitle(title); return Self; }
        public TB SetTitle(int resId) { D.SetTitle(resId); return Self; }
        public TB SetMessage(string message) { D.SetMessage(message); return Self; }
        public TB SetMessage(int resId) { D.SetMessage(AppResources.GetString(resId)); return Self; }
        public TB SetIcon(int resId) => Self;
        public TB SetIcon(Android.Graphics.Drawables.Drawable icon) => Self;
        public TB SetView(View view) { D.SetView(view); return Self; }
        public TB SetView(int layoutResId) { D.SetContentView(layoutResId); return Self; }
        public TB SetCancelable(bool cancelable) { _cancelable = cancelable; return Self; }
        public TB SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { D.SetButton(DialogButtonType.Positive, text, handler); return Self; }
        public TB SetPositiveButton(int resId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(AppResources.GetString(resId), handler);
        public TB SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogButtonType.Positive, text, listener);
        public TB SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { D.SetButton(DialogButtonType.Negative, text, handler); return Self; }
        public TB SetNegativeButton(int resId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(AppResources.GetString(resId), handler);
        public TB SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogButtonType.Negative, text, listener);
        public TB SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { D.SetButton(DialogButtonType.Neutral, text, handler); return Self; }
        public TB SetNeutralButton(int resId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(AppResources.GetString(resId), handler);
        public TB SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
        {
            D.Items = items;
            D.OnItem = n => handler?.Invoke(D, new DialogClickEventArgs(n));
            return Self;
        }
        public TB SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems(Android.Content.Res.Resources.Instance.GetStringArray(itemsId), handler);
        public TB SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { D.SetOnCancelListener(listener); return Self; }
        public TB SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { D.SetOnDismissListener(listener); return Self; }

        TB Button(DialogButtonType type, string text, IDialogInterfaceOnClickListener listener)
        {
            D.ButtonMap[type] = (text, w => listener?.OnClick(D, w));
            return Self;
        }

        public TD Create() { D.SetCancelable(_cancelable); return D; }
        public TD Show() { var d = Create(); d.Show(); return d; }
    }
}
