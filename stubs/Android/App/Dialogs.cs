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

        public Dialog(Context context) { Context = context; Window = new Window(); }

        public Context Context { get; }
        public Window Window { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public string Title { get; protected set; }
        public View ContentView { get; private set; }
        /// <summary>Set by DialogFragment: its dialog's dismissal is the fragment's.</summary>
        internal Android.Support.V4.App.DialogFragment Owner;

        public virtual void SetTitle(string title) => Title = title;
        public void SetContentView(View view) => ContentView = view;
        public void SetCancelable(bool flag) => Cancelable = flag;
        /// <summary>
        /// The setting is dropped here. Android stores it and cancels the dialog when the user
        /// touches outside it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => _dismissListener = listener;

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            Phone.Record.DialogShown(this);
        }

        public void Hide() { IsShowing = false; Phone.Record.DialogHidden(this); }

        public virtual void Dismiss()
        {
            if (!IsShowing && !Phone.Record.Dialogs.Contains(this)) return;
            IsShowing = false;
            Phone.Record.DialogHidden(this);
            _dismissListener?.OnDismiss(this);
            Owner?.DialogDismissed(this);
        }

        public virtual void Cancel()
        {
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
        internal virtual string Message => null;
        internal virtual bool Press(string which) => false;
    }

    public class AlertDialog : Dialog
    {
        internal readonly Dictionary<DialogButtonType, (string text, Action<int> onClick)> ButtonMap = new Dictionary<DialogButtonType, (string, Action<int>)>();
        string _message;

        protected internal AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => _message = message;
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
        public void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler) =>
            ButtonMap[which] = (text, w => handler?.Invoke(this, new DialogClickEventArgs(w)));

        internal override string Message => _message;
        internal override IEnumerable<string> Buttons => ButtonMap.OrderBy(b => -(int)b.Key).Select(b => b.Key.ToString().ToLowerInvariant() + ": " + b.Value.text);

        /// <summary>Presses a button ("positive", "negative", "neutral"); the dialog then closes, as Android's do.</summary>
        internal override bool Press(string which)
        {
            if (!Enum.TryParse<DialogButtonType>(which, true, out var type) || !ButtonMap.TryGetValue(type, out var b)) return false;
            b.onClick?.Invoke((int)type);
            Dismiss();
            return true;
        }

        public class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, new AlertDialog(context)) { }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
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
        protected AlertBuilder(Context context, TD dialog) { D = dialog; }
        TB Self => (TB)this;

        public TB SetTitle(string title) { D.SetTitle(title); return Self; }
        public TB SetMessage(string message) { D.SetMessage(message); return Self; }
        public TB SetCancelable(bool cancelable) { _cancelable = cancelable; return Self; }
        public TB SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { D.SetButton(DialogButtonType.Positive, text, handler); return Self; }
        public TB SetPositiveButton(int resId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(AppResources.GetString(resId), handler);

        /// <summary>
        /// Every Create and Show returns the single dialog made in the constructor. Android's
        /// builder makes a new dialog on each Create.
        /// </summary>
        public TD Create() { D.SetCancelable(_cancelable); return D; }
        public TD Show() { var d = Create(); d.Show(); return d; }
    }
}
