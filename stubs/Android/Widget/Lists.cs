// Stand-in for Android.Widget adapter views (the Android framework): lists, grids, spinners and auto-complete fields; rows are made from the adapter when the screen is laid out.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.StandIn;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// Only the position is kept. Xamarin's ItemClickEventArgs also exposes Parent, View
            /// and Id.
            /// </summary>
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Position = position; }
            public int Position { get; }
        }

        public interface IOnItemClickListener : Java.Lang.IJavaObject { void OnItemClick(AdapterView parent, View view, int position, long id); }
        public interface IOnItemSelectedListener : Java.Lang.IJavaObject
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);
            void OnNothingSelected(AdapterView parent);
        }

        internal List<View> Rows = new List<View>();
        int _selected = -1, _notified = -1;
        readonly Observer _observer;

        protected AdapterView(Context context) : base(context) { _observer = new Observer(this); }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public IOnItemClickListener OnItemClickListener { get; set; }
        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        internal abstract IAdapter RawAdapter { get; }
        public int Count => RawAdapter?.Count ?? 0;
        public virtual int SelectedItemPosition => _selected;
        public Java.Lang.Object SelectedItem => _selected >= 0 && _selected < Count ? RawAdapter.GetItem(_selected) : null;
        public View SelectedView => _selected >= 0 && _selected < Rows.Count ? Rows[_selected] : null;

        public virtual void SetSelection(int position)
        {
            _selected = position;
            UiThread.Current.Enqueue(NotifySelection);
        }

        internal void NotifySelection()
        {
            if (_notified == _selected) return;
            _notified = _selected;
            if (_selected >= 0 && _selected < Count)
            {
                var id = RawAdapter.GetItemId(_selected);
                OnItemSelectedListener?.OnItemSelected(this, SelectedView, _selected, id);
            }
            else
            {
                OnItemSelectedListener?.OnNothingSelected(this);
            }
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null && OnItemClickListener == null) return false;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            OnItemClickListener?.OnItemClick(this, view, position, id);
            return true;
        }

        internal void AdapterChanged(IAdapter old, IAdapter adapter)
        {
            old?.UnregisterDataSetObserver(_observer);
            adapter?.RegisterDataSetObserver(_observer);
            Rows = new List<View>();
            if (SelectsFirst) { _selected = -1; _notified = -2; SetSelection(adapter != null && adapter.Count > 0 ? 0 : -1); }
        }

        internal virtual bool SelectsFirst => false;
        internal virtual void DataChanged()
        {
            if (SelectsFirst && _selected >= Count) SetSelection(Count > 0 ? 0 : -1);
        }

        /// <summary>Makes the row views from the adapter, reusing the views of the last pass.</summary>
        internal virtual void LayoutRows()
        {
            var adapter = RawAdapter;
            var rows = new List<View>();
            for (int i = 0; i < (adapter?.Count ?? 0); i++)
            {
                var row = adapter.GetView(i, i < Rows.Count ? Rows[i] : null, this);
                if (row != null) row.Parent = this;
                rows.Add(row);
            }
            Rows = rows;
        }

        /// <summary>A tap on row n: a row with its own click handler takes it, as a touch would; otherwise the list's item click.</summary>
        internal virtual void TapRow(int position)
        {
            LayoutRows();
            var row = position < Rows.Count ? Rows[position] : null;
            if (row is EditText) row.RequestFocus(); // a field row takes the touch and the focus
            if (row != null && (row.HasClickHandler || row is EditText)) { row.PerformClick(); return; }
            if (RawAdapter is IListAdapter la && !la.IsEnabled(position)) return;
            PerformItemClick(row, position, RawAdapter.GetItemId(position));
        }

        internal override IEnumerable<View> Children => base.Children.Concat(Rows.Where(r => r != null));

        sealed class Observer : DataSetObserver
        {
            readonly AdapterView _view;
            public Observer(AdapterView view) { _view = view; }
            public override void OnChanged() => _view.DataChanged();
            public override void OnInvalidated() => _view.DataChanged();
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        public abstract T Adapter { get; set; }
        internal override IAdapter RawAdapter => Adapter;
    }

    /// <summary>
    /// Android also has multiple and multiple-modal choice modes, which this stub does not define.
    /// </summary>
    public enum ChoiceMode { None = 0, Single = 1 }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter _adapter;
        readonly HashSet<int> _checked = new HashSet<int>();

        protected AbsListView(Context context) : base(context) { }

        public override IListAdapter Adapter
        {
            get => _adapter;
            set { var old = _adapter; _adapter = Wrap(value); AdapterChanged(old, _adapter); }
        }
        internal virtual IListAdapter Wrap(IListAdapter adapter) => adapter;
        public ChoiceMode ChoiceMode { get; set; }
        public void SetItemChecked(int position, bool value)
        {
            // In Android, SetItemChecked does nothing when the choice mode is None. This stub
            // clears the checked set and records the position there too.
            if (ChoiceMode == ChoiceMode.Single || ChoiceMode == ChoiceMode.None) _checked.Clear();
            if (value) _checked.Add(position); else _checked.Remove(position);
        }
    }

    public class ListView : AbsListView
    {
        public class FixedViewInfo : Java.Lang.Object
        {
            public View View;
            public Java.Lang.Object Data;
            public bool IsSelectable;
        }

        internal readonly List<FixedViewInfo> Headers = new List<FixedViewInfo>();
        internal readonly List<FixedViewInfo> Footers = new List<FixedViewInfo>();

        public ListView(Context context) : base(context) { }
        /// <summary>
        /// The attribute set is dropped here, as it is in the other AttributeSet constructors in
        /// this file. Xamarin's constructors pass it on to the base view.
        /// </summary>
        public ListView(Context context, IAttributeSet attrs) : base(context) { }

        public int HeaderViewsCount => Headers.Count;

        internal override IListAdapter Wrap(IListAdapter adapter) =>
            adapter != null && (Headers.Count > 0 || Footers.Count > 0) && !(adapter is HeaderViewListAdapter) ? new HeaderViewListAdapter(this, adapter) : adapter;

        public void AddHeaderView(View v) => AddHeaderView(v, null, true);
        public void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable) { Headers.Add(new FixedViewInfo { View = v, Data = data, IsSelectable = isSelectable }); Rewrap(); }
        public void AddFooterView(View v) => AddFooterView(v, null, true);
        public void AddFooterView(View v, Java.Lang.Object data, bool isSelectable) { Footers.Add(new FixedViewInfo { View = v, Data = data, IsSelectable = isSelectable }); Rewrap(); }

        void Rewrap()
        {
            if (Adapter != null && !(Adapter is HeaderViewListAdapter)) Adapter = Adapter;
        }

        internal override IEnumerable<View> Children => base.Children.Concat(Headers.Concat(Footers).Select(f => f.View)).Distinct();
    }

    public class GridView : AbsListView
    {
        public GridView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ExpandableListView : ListView
    {
        public interface IOnGroupClickListener : Java.Lang.IJavaObject { bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id); }

        readonly HashSet<int> _expanded = new HashSet<int>();
        IOnGroupClickListener _groupListener;
        IExpandableListAdapter _adapter;
        readonly List<(int group, int child)> _flat = new List<(int, int)>();

        public ExpandableListView(Context context, IAttributeSet attrs) : base(context) { }

        public IExpandableListAdapter ExpandableListAdapter => _adapter;
        public void SetAdapter(IExpandableListAdapter adapter) { _adapter = adapter; Rows = new List<View>(); }
        public void SetOnGroupClickListener(IOnGroupClickListener l) => _groupListener = l;
        public bool ExpandGroup(int groupPosition) => _expanded.Add(groupPosition);
        public bool CollapseGroup(int groupPosition) => _expanded.Remove(groupPosition);
        public bool IsGroupExpanded(int groupPosition) => _expanded.Contains(groupPosition);

        internal override void LayoutRows()
        {
            if (_adapter == null) { base.LayoutRows(); return; }
            var old = Rows;
            var rows = new List<View>();
            _flat.Clear();
            for (int g = 0; g < _adapter.GroupCount; g++)
            {
                _flat.Add((g, -1));
                rows.Add(_adapter.GetGroupView(g, IsGroupExpanded(g), null, this));
                if (!IsGroupExpanded(g)) continue;
                int n = _adapter.GetChildrenCount(g);
                for (int c = 0; c < n; c++) { _flat.Add((g, c)); rows.Add(_adapter.GetChildView(g, c, c == n - 1, null, this)); }
            }
            foreach (var r in rows.Where(r => r != null)) r.Parent = this;
            Rows = rows;
        }

        internal override void TapRow(int position)
        {
            if (_adapter == null) { base.TapRow(position); return; }
            LayoutRows();
            var (g, c) = _flat[position];
            var view = Rows[position];
            // Only group rows react to a tap. A tap on a child row does nothing here, whereas
            // Android passes it to an OnChildClickListener, which this stub does not offer.
            if (c < 0)
            {
                var id = _adapter.GetGroupId(g);
                bool handled = _groupListener != null && _groupListener.OnGroupClick(this, view, g, id);
                if (!handled) { if (IsGroupExpanded(g)) CollapseGroup(g); else ExpandGroup(g); }
            }
        }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter _adapter;
        protected AbsSpinner(Context context) : base(context) { }
        public override ISpinnerAdapter Adapter { get => _adapter; set { var old = _adapter; _adapter = value; AdapterChanged(old, value); } }
        internal override bool SelectsFirst => true;
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context, IAttributeSet attrs) : base(context) { }

        /// <summary>The spinner shows its selected row; the drop-down rows are listed on the screen as options.</summary>
        internal override void LayoutRows()
        {
            var rows = new List<View>();
            int sel = SelectedItemPosition;
            if (Adapter != null && sel >= 0 && sel < Adapter.Count)
            {
                var v = Adapter.GetView(sel, Rows.FirstOrDefault(), this);
                if (v != null) v.Parent = this;
                rows.Add(v);
            }
            Rows = rows;
        }

        internal override void TapRow(int position) => SetSelection(position);
    }

    public class AutoCompleteTextView : EditText
    {
        IListAdapter _adapter;
        internal List<View> DropDown = new List<View>();

        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context) { }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public AdapterView.IOnItemClickListener OnItemClickListener { get; set; }
        public int Threshold { get; set; } = 2;
        public bool IsPopupShowing { get; private set; }
        public IListAdapter Adapter { get => _adapter; set { _adapter = value; IsPopupShowing = false; } }
        public void DismissDropDown() => IsPopupShowing = false;
        public bool EnoughToFilter() => Text.Length >= Threshold;
        bool _replacing;

        internal override void OnTextReplaced()
        {
            if (_replacing || !IsFocused) return;
            if (_adapter is IFilterable f && f.Filter != null && EnoughToFilter())
                f.Filter.InvokeFilter(new Java.Lang.String(Text), new FilterDone(this));
            else IsPopupShowing = false;
        }

        sealed class FilterDone : Java.Lang.Object, Filter.IFilterListener
        {
            readonly AutoCompleteTextView _view;
            public FilterDone(AutoCompleteTextView view) { _view = view; }
            public void OnFilterComplete(int count) => _view.IsPopupShowing = _view.EnoughToFilter() && (_view._adapter?.Count ?? 0) > 0;
        }

        internal void LayoutDropDown()
        {
            var rows = new List<View>();
            if (IsPopupShowing && _adapter != null)
                for (int i = 0; i < _adapter.Count; i++) rows.Add(_adapter.GetView(i, i < DropDown.Count ? DropDown[i] : null, null));
            DropDown = rows;
        }

        /// <summary>Picks suggestion n: its text replaces the field's (without filtering again), then the item click.</summary>
        internal void PickSuggestion(int position)
        {
            LayoutDropDown();
            var item = _adapter.GetItem(position);
            var filter = (_adapter as IFilterable)?.Filter;
            _replacing = true;
            try { Text = filter != null ? filter.ConvertResultToString(item) : item?.ToString(); }
            finally { _replacing = false; }
            IsPopupShowing = false;
            var view = position < DropDown.Count ? DropDown[position] : null;
            var id = _adapter.GetItemId(position);
            var args = new AdapterView.ItemClickEventArgs(null, view, position, id);
            ItemClick?.Invoke(this, args);
            OnItemClickListener?.OnItemClick(null, view, position, id);
        }
    }
}
