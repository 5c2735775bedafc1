// Stand-in for Android.Support.V4.App (the Android support library): fragments, their manager and back stack, FragmentActivity, DialogFragment, pager adapters.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public enum PopBackStackFlags { None = 0, Inclusive = 1 }
}

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        internal int Level; // 0 none, 1 created, 2 view + activity created, 3 started, 4 resumed
        internal FragmentManager Manager;
        internal int ContainerId;
        internal bool Added, Detached;
        internal int BackStackNesting;
        bool _hasMenu;

        public Fragment() { }

        public FragmentActivity Activity { get; internal set; }
        public View View { get; internal set; }
        Bundle _arguments;
        /// <summary>As the support library does, an active fragment (added or kept by the back stack) takes no new arguments.</summary>
        public Bundle Arguments
        {
            get => _arguments;
            set { if (Manager != null && Manager.IsActive(this)) throw new Java.Lang.IllegalStateException("Fragment already active"); _arguments = value; }
        }
        public string Tag { get; internal set; }
        public Fragment TargetFragment { get; private set; }
        public int TargetRequestCode { get; private set; }
        public bool IsAdded => Added && Activity != null;
        public bool IsRemoving { get; internal set; }
        public bool UserVisibleHint { get; set; } = true;
        public bool MenuVisibility { get; private set; } = true;
        public bool HasOptionsMenu
        {
            get => _hasMenu;
            set { if (_hasMenu == value) return; _hasMenu = value; if (IsAdded) Activity.InvalidateOptionsMenu(); }
        }
        /// <summary>
        /// Resources come from one shared instance even while the fragment is detached; Android's
        /// fragment throws IllegalStateException when it is not attached to an activity.
        /// </summary>
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;

        public string GetString(int resId) => Resources.GetString(resId);
        public void SetTargetFragment(Fragment fragment, int requestCode) { TargetFragment = fragment; TargetRequestCode = requestCode; }
        public virtual void SetMenuVisibility(bool visible) { MenuVisibility = visible; }
        /// <summary>
        /// With no activity this stub fails with a null reference; Android throws
        /// IllegalStateException saying the fragment is not attached.
        /// </summary>
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => Activities.Start(Activity, intent, requestCode, this);

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }

        internal virtual void CreateViewStep(LayoutInflater inflater, ViewGroup container)
        {
            View = OnCreateView(inflater, container, null);
            if (View == null) return;
            if (container != null) container.AddView(View);
        }

        internal virtual void DestroyViewStep()
        {
            OnDestroyView();
            if (View?.Parent is ViewGroup g) g.RemoveView(View);
            View = null;
        }
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
    {
        bool _dismissed, _viewDestroyed;

        public Dialog Dialog { get; private set; }
        public bool ShowsDialog { get; set; } = true;
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void OnCancel(IDialogInterface dialog) { }
        public virtual void OnDismiss(IDialogInterface dialog) { if (!_viewDestroyed) DismissInternal(); }
        internal void DialogDismissed(Dialog d) => OnDismiss(d);

        public virtual void Show(FragmentManager manager, string tag)
        {
            _dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual int Show(FragmentTransaction transaction, string tag)
        {
            _dismissed = false;
            transaction.Add(this, tag);
            return transaction.Commit();
        }

        void DismissInternal()
        {
            if (_dismissed) return;
            _dismissed = true;
            if (Dialog != null && Dialog.IsShowing) Dialog.DismissQuietly();
            _viewDestroyed = true;
            // Always dismisses by a new remove transaction. When Show was given a transaction put
            // on the back stack, Android instead pops the back stack, inclusively, to the entry
            // that showed the dialog.
            Manager?.BeginTransaction().Remove(this).Commit();
        }

        internal override void CreateViewStep(LayoutInflater inflater, ViewGroup container)
        {
            _viewDestroyed = false;
            if (ShowsDialog)
            {
                Dialog = OnCreateDialog(null);
                Dialog.Owner = this;
                Dialog.SetCancelable(Cancelable);
                base.CreateViewStep(inflater, null);
                if (View != null) Dialog.SetContentView(View);
            }
            else base.CreateViewStep(inflater, container);
        }

        internal override void DestroyViewStep()
        {
            _viewDestroyed = true;
            Dialog?.DismissQuietly();
            base.DestroyViewStep();
            Dialog = null;
        }

        public override void OnStart() { if (Dialog != null && !_dismissed) Dialog.Show(); }
        public override void OnStop() { Dialog?.Hide(); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum Cmd { Add, Replace, Remove, Attach, Detach }
        internal sealed class Op
        {
            public Cmd Cmd; public Fragment Fragment; public int Container; public string Tag;
            public List<Fragment> Removed = new List<Fragment>();
        }

        readonly FragmentManager _manager;
        internal readonly List<Op> Ops = new List<Op>();
        internal bool AddToStack;
        internal string Name;
        internal int Index = -1;
        bool _committed;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        FragmentTransaction With(Cmd cmd, Fragment f, int container = 0, string tag = null)
        {
            Ops.Add(new Op { Cmd = cmd, Fragment = f, Container = container, Tag = tag });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => With(Cmd.Add, fragment, containerViewId, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => With(Cmd.Add, fragment, 0, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => With(Cmd.Replace, fragment, containerViewId, tag);
        public FragmentTransaction Remove(Fragment fragment) => With(Cmd.Remove, fragment);
        public FragmentTransaction Attach(Fragment fragment) => With(Cmd.Attach, fragment);
        public FragmentTransaction Detach(Fragment fragment) => With(Cmd.Detach, fragment);
        public FragmentTransaction AddToBackStack(string name) { AddToStack = true; Name = name; return this; }

        public int Commit()
        {
            // Android also throws when a commit comes after the activity saved its state; this
            // stub makes no such check.
            if (_committed) throw new Java.Lang.IllegalStateException("commit already called");
            _committed = true;
            return _manager.Enqueue(this);
        }
    }

    /// <summary>Fragments of an activity and their named back stack.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        public interface IOnBackStackChangedListener : Java.Lang.IJavaObject { void OnBackStackChanged(); }
        public interface IBackStackEntry : Java.Lang.IJavaObject { string Name { get; } }
        public const int PopBackStackInclusive = 1;

        sealed class Entry : Java.Lang.Object, IBackStackEntry
        {
            public Entry(FragmentTransaction t) { T = t; }
            public FragmentTransaction T { get; }
            public string Name => T.Name;
        }

        readonly FragmentActivity _activity;
        internal int Level;
        readonly List<Fragment> _added = new List<Fragment>();
        readonly List<Fragment> _active = new List<Fragment>();
        readonly List<Entry> _stack = new List<Entry>();
        readonly List<Func<bool>> _pending = new List<Func<bool>>();
        readonly List<IOnBackStackChangedListener> _listeners = new List<IOnBackStackChangedListener>();
        bool _executing, _scheduled, _popping;
        int _nextIndex;

        internal FragmentManager(FragmentActivity activity) { _activity = activity; }

        public int BackStackEntryCount => _stack.Count;
        internal bool IsActive(Fragment f) => _active.Contains(f);
        public IBackStackEntry GetBackStackEntryAt(int index) => _stack[index];
        internal IEnumerable<Fragment> Added => _added;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public void AddOnBackStackChangedListener(IOnBackStackChangedListener l) => _listeners.Add(l);

        public Fragment FindFragmentByTag(string tag) =>
            tag == null ? null : _added.LastOrDefault(f => f.Tag == tag) ?? _active.LastOrDefault(f => f.Tag == tag);

        internal int Enqueue(FragmentTransaction t)
        {
            if (t.AddToStack) t.Index = _nextIndex++;
            Schedule(() => { Execute(t); return t.AddToStack; });
            return t.Index;
        }

        void Schedule(Func<bool> action)
        {
            _pending.Add(action);
            if (_scheduled) return;
            _scheduled = true;
            UiThread.Current.Enqueue(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            _scheduled = false;
            // A nested call while transactions run returns false here; Android throws
            // IllegalStateException for such recursive entry.
            if (_executing || _pending.Count == 0) return false;
            _executing = true;
            bool changed = false;
            try
            {
                while (_pending.Count > 0)
                {
                    var next = _pending[0];
                    _pending.RemoveAt(0);
                    changed |= next();
                }
            }
            finally { _executing = false; }
            if (changed) ReportBackStackChanged();
            _activity?.InvalidateOptionsMenu();
            return true;
        }

        public void PopBackStack() => Schedule(() => PopState(null, 0));
        public void PopBackStack(string name, int flags) => Schedule(() => PopState(name, flags));
        public bool PopBackStackImmediate() => PopImmediate(() => PopState(null, 0));
        public bool PopBackStackImmediate(string name, int flags) => PopImmediate(() => PopState(name, flags));

        bool PopImmediate(Func<bool> pop)
        {
            ExecutePendingTransactions();
            _executing = true;
            bool popped;
            try { popped = pop(); }
            finally { _executing = false; }
            if (popped) { ReportBackStackChanged(); _activity?.InvalidateOptionsMenu(); }
            return popped;
        }

        void ReportBackStackChanged() { foreach (var l in _listeners.ToList()) l.OnBackStackChanged(); }

        bool PopState(string name, int flags)
        {
            bool inclusive = (flags & PopBackStackInclusive) != 0;
            int index;
            if (name == null && !inclusive) index = _stack.Count - 1;
            else if (name == null) index = 0;
            else
            {
                index = _stack.FindLastIndex(e => e.Name == name);
                if (index < 0) return false;
                if (inclusive) while (index > 0 && _stack[index - 1].Name == name) index--;
                else index++;
            }
            return PopTo(index);
        }

        bool PopTo(int index)
        {
            if (index < 0 || index >= _stack.Count) return false;
            // As Android does, fragments passed through while popping several entries are never started.
            _popping = true;
            while (_stack.Count > index)
            {
                var e = _stack[_stack.Count - 1];
                _stack.RemoveAt(_stack.Count - 1);
                Reverse(e.T);
            }
            _popping = false;
            foreach (var f in _added.Where(f => !f.Detached).ToList()) MoveFragment(f, Level);
            return true;
        }

        void Execute(FragmentTransaction t)
        {
            foreach (var op in t.Ops)
            {
                var f = op.Fragment;
                switch (op.Cmd)
                {
                    case FragmentTransaction.Cmd.Add:
                        if (op.Tag != null) f.Tag = op.Tag;
                        f.ContainerId = op.Container;
                        AddFragment(f);
                        break;
                    case FragmentTransaction.Cmd.Replace:
                        if (op.Tag != null) f.Tag = op.Tag;
                        f.ContainerId = op.Container;
                        op.Removed = _added.Where(x => x.ContainerId == op.Container && x != f).ToList();
                        if (t.AddToStack) foreach (var old in op.Removed) old.BackStackNesting++;
                        foreach (var old in op.Removed) RemoveFragment(old);
                        if (!f.Added) AddFragment(f);
                        break;
                    case FragmentTransaction.Cmd.Remove:
                        if (t.AddToStack) f.BackStackNesting++;
                        RemoveFragment(f);
                        if (t.AddToStack) f.BackStackNesting--;
                        break;
                    case FragmentTransaction.Cmd.Attach: AttachFragment(f); break;
                    case FragmentTransaction.Cmd.Detach: DetachFragment(f); break;
                }
            }
            if (t.AddToStack)
            {
                foreach (var op in t.Ops) op.Fragment.BackStackNesting++;
                _stack.Add(new Entry(t));
            }
        }

        void Reverse(FragmentTransaction t)
        {
            foreach (var op in t.Ops) { op.Fragment.BackStackNesting--; foreach (var r in op.Removed) r.BackStackNesting--; }
            foreach (var op in Enumerable.Reverse(t.Ops))
            {
                var f = op.Fragment;
                switch (op.Cmd)
                {
                    case FragmentTransaction.Cmd.Add: RemoveFragment(f); break;
                    case FragmentTransaction.Cmd.Replace:
                        RemoveFragment(f);
                        foreach (var old in op.Removed) if (!old.Added) AddFragment(old);
                        break;
                    case FragmentTransaction.Cmd.Remove: AddFragment(f); break;
                    case FragmentTransaction.Cmd.Attach: DetachFragment(f); break;
                    case FragmentTransaction.Cmd.Detach: AttachFragment(f); break;
                }
            }
        }

        void AddFragment(Fragment f)
        {
            if (f.Added) throw new Java.Lang.IllegalStateException("Fragment already added: " + f.GetType().Name);
            f.Manager = this;
            f.Added = true;
            f.IsRemoving = false;
            _added.Add(f);
            if (!_active.Contains(f)) _active.Add(f);
            if (!f.Detached && !_popping) MoveFragment(f, Level);
        }

        void RemoveFragment(Fragment f)
        {
            if (!f.Added) return;
            _added.Remove(f);
            f.Added = false;
            f.IsRemoving = true;
            bool keep = f.BackStackNesting > 0;
            MoveFragment(f, keep ? Math.Min(Level, 1) : 0);
            if (!keep) _active.Remove(f);
        }

        void DetachFragment(Fragment f)
        {
            if (f.Detached) return;
            f.Detached = true;
            if (f.Added) { _added.Remove(f); f.Added = false; }
            MoveFragment(f, Math.Min(Level, 1));
        }

        void AttachFragment(Fragment f)
        {
            if (!f.Detached) return;
            f.Detached = false;
            if (!f.Added) { _added.Add(f); f.Added = true; }
            MoveFragment(f, Level);
        }

        /// <summary>Moves every added fragment to the host's state.</summary>
        internal void MoveTo(int level)
        {
            if (level >= 3) ExecutePendingTransactions();
            Level = level;
            foreach (var f in _added.ToList()) MoveFragment(f, level);
            if (level == 0) foreach (var f in _active.ToList()) MoveFragment(f, 0);
        }

        ViewGroup FindContainer(int id)
        {
            if (id == 0) return null;
            return _activity?.FindViewById(id) as ViewGroup;
        }

        void MoveFragment(Fragment f, int level)
        {
            while (f.Level < level)
            {
                switch (f.Level)
                {
                    // OnCreate always gets null here, and no attach, view-created or
                    // activity-created callback runs; Android calls onAttach first and passes any
                    // saved state.
                    case 0:
                        f.Activity = _activity;
                        f.OnCreate(null);
                        break;
                    case 1:
                        f.CreateViewStep(new LayoutInflater(_activity), FindContainer(f.ContainerId));
                        break;
                    case 2: f.OnStart(); break;
                    case 3: f.OnResume(); break;
                }
                f.Level++;
            }
            // Leaving the resumed level (4) calls nothing here, where Android calls onPause.
            // OnStop runs when leaving level 3, and OnDestroy runs at level 1 without Android's
            // onDetach.
            while (f.Level > level)
            {
                switch (f.Level)
                {
                    case 3: f.OnStop(); break;
                    case 2: f.DestroyViewStep(); break;
                    case 1:
                        f.OnDestroy();
                        f.Activity = null;
                        break;
                }
                f.Level--;
            }
        }

        internal void DispatchCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            foreach (var f in _added.Where(f => f.Level >= 2).ToList())
            {
                if (f.HasOptionsMenu && f.MenuVisibility) f.OnCreateOptionsMenu(menu, inflater);
            }
        }

        internal void DispatchPrepareOptionsMenu(IMenu menu)
        {
            foreach (var f in _added.Where(f => f.Level >= 2).ToList())
            {
                if (f.HasOptionsMenu && f.MenuVisibility) f.OnPrepareOptionsMenu(menu);
            }
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }
        public FragmentManager SupportFragmentManager { get; }
        public void SupportInvalidateOptionsMenu() => InvalidateOptionsMenu();
        public override void OnBackPressed() { if (!SupportFragmentManager.PopBackStackImmediate()) Finish(); }

        internal override void DispatchFragments(int level) => SupportFragmentManager.MoveTo(level);
        internal override void CreateMenu(IMenu menu)
        {
            OnCreateOptionsMenu(menu);
            SupportFragmentManager.DispatchCreateOptionsMenu(menu, MenuInflater);
            OnPrepareOptionsMenu(menu);
            SupportFragmentManager.DispatchPrepareOptionsMenu(menu);
        }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _manager;
        FragmentTransaction _cur;
        Fragment _primary;

        protected FragmentPagerAdapter(FragmentManager fm) { _manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            _cur ??= _manager.BeginTransaction();
            // The tag uses the position itself; Android's adapter builds it from
            // getItemId(position), which gives the position unless overridden.
            var name = "android:switcher:" + container.Id + ":" + position;
            var f = _manager.FindFragmentByTag(name);
            if (f != null) _cur.Attach(f);
            else _cur.Add(container.Id, f = GetItem(position), name);
            if (f != _primary) { f.SetMenuVisibility(false); f.UserVisibleHint = false; }
            return f;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            _cur ??= _manager.BeginTransaction();
            _cur.Detach((Fragment)obj);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            var f = obj as Fragment;
            if (f == _primary) return;
            if (_primary != null) { _primary.SetMenuVisibility(false); _primary.UserVisibleHint = false; }
            if (f != null) { f.SetMenuVisibility(true); f.UserVisibleHint = true; }
            _primary = f;
        }

        public override void FinishUpdate(ViewGroup container)
        {
            if (_cur == null) return;
            var t = _cur;
            _cur = null;
            // Commits without running the transaction, so the fragments change only once the UI
            // queue runs the pending work; Android's adapter runs it at once, allowing state loss.
            t.Commit();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj) => ((Fragment)obj).View == view;
    }

    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification _n = new Notification();
            public Builder(Context context) { }
            /// <summary>
            /// The icon, the auto-cancel flag and the context are ignored, and only title, text and
            /// content intent reach the notification; Android's builder keeps all of them.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetContentTitle(string title) { _n.Title = title; return this; }
            public Builder SetContentText(string text) { _n.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _n.ContentIntent = intent; return this; }
            public Notification Build() => _n;
        }
    }
}
