// Stand-in for Android.Widget adapters and filters (the Android framework): data to row views on demand, filters run on the UI queue.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Android.Views;
using Java.Lang;

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }

    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        void Close();
    }
}

namespace Android.Widget
{
    using Android.Database;

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool IsEnabled(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public interface IFilterable : IJavaObject
    {
        Filter Filter { get; }
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> _observers = new List<DataSetObserver>();
        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool IsEnabled(int position) => true;
        public void RegisterDataSetObserver(DataSetObserver observer) => _observers.Add(observer);
        public void UnregisterDataSetObserver(DataSetObserver observer) => _observers.Remove(observer);
        public virtual void NotifyDataSetChanged() { foreach (var o in _observers.ToList()) o.OnChanged(); }
        public virtual void NotifyDataSetInvalidated() { foreach (var o in _observers.ToList()) o.OnInvalidated(); }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        /// <summary>
        /// Both arguments are ignored here. In Xamarin.Android, this constructor binds the new
        /// instance to the existing Java object that the handle names.
        /// </summary>
        protected BaseAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => JavaBox.Wrap(this[position]);
    }

    /// <summary>Holds a .NET value where Java expects an object (adapter items).</summary>
    public sealed class JavaBox : Java.Lang.Object
    {
        JavaBox(object value) { Value = value; }
        public object Value { get; }
        public static Java.Lang.Object Wrap(object value) => value == null ? null : value as Java.Lang.Object ?? (value is string s ? new Java.Lang.String(s) : new JavaBox(value));
        public override string ToString() => Value?.ToString();
    }

    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        internal readonly List<object> Items;
        readonly int _resource;
        int _dropDownResource;

        public ArrayAdapter(Context context, int resource, object[] objects) : this(context, resource, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, System.Collections.IList objects) : this(context, resource, objects.Cast<object>().ToList()) { }
        ArrayAdapter(Context context, int resource, List<object> items)
        {
            Context = context; _resource = resource; _dropDownResource = resource; Items = items;
        }

        public Context Context { get; }
        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => JavaBox.Wrap(Items[position]);
        public override long GetItemId(int position) => position;
        public void SetDropDownViewResource(int resource) => _dropDownResource = resource;
        public Filter Filter => _filter ??= new ArrayFilter(this);
        Filter _filter;

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId).Cast<object>().ToArray());

        public override View GetView(int position, View convertView, ViewGroup parent) => Row(position, convertView, _resource);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Row(position, convertView, _dropDownResource);

        View Row(int position, View convertView, int resource)
        {
            // Android's ArrayAdapter inflates with the parent and attachToRoot false, and throws
            // IllegalStateException when the row is not a TextView. This stub inflates without a
            // parent and leaves a non-TextView row's text unset instead of throwing.
            var view = convertView ?? LayoutInflater.From(Context).Inflate(resource, null);
            var text = view as TextView;
            if (text != null) text.Text = Items[position]?.ToString();
            return view;
        }

        sealed class ArrayFilter : Filter
        {
            readonly ArrayAdapter _adapter;
            readonly List<object> _all;
            public ArrayFilter(ArrayAdapter adapter) { _adapter = adapter; _all = adapter.Items.ToList(); }
            protected override FilterResults PerformFiltering(ICharSequence constraint)
            {
                var prefix = constraint?.ToString() ?? "";
                // Android's ArrayFilter matches the prefix against the whole lowercased string or
                // against any space-separated word in it. This stub matches only the start of the
                // whole string, ignoring case by the current culture, so "York" finds "York Road"
                // but not "New York".
                var list = _all.Where(o => (o?.ToString() ?? "").StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase)).ToList();
                return new FilterResults { Values = new JavaBox2(list), Count = list.Count };
            }
            protected override void PublishResults(ICharSequence constraint, FilterResults results)
            {
                _adapter.Items.Clear();
                _adapter.Items.AddRange(((JavaBox2)results.Values).List);
                // Android calls NotifyDataSetInvalidated when the filter yields no items and
                // NotifyDataSetChanged otherwise. This stub always calls NotifyDataSetChanged.
                _adapter.NotifyDataSetChanged();
            }
            sealed class JavaBox2 : Java.Lang.Object { public JavaBox2(List<object> l) { List = l; } public List<object> List { get; } }
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, (System.Collections.IList)objects.ToList()) { }
    }

    public abstract class Filter : Java.Lang.Object
    {
        public class FilterResults : Java.Lang.Object
        {
            public Java.Lang.Object Values { get; set; }
            public int Count { get; set; }
        }

        public interface IFilterListener : IJavaObject { void OnFilterComplete(int count); }

        protected abstract FilterResults PerformFiltering(ICharSequence constraint);
        protected abstract void PublishResults(ICharSequence constraint, FilterResults results);
        public virtual ICharSequence ConvertResultToStringFormatted(Java.Lang.Object resultValue) => resultValue == null ? new Java.Lang.String("") : new Java.Lang.String(resultValue.ToString());
        public string ConvertResultToString(Java.Lang.Object resultValue) => ConvertResultToStringFormatted(resultValue)?.ToString();

        /// <summary>Filters on the UI queue: PerformFiltering, then PublishResults, then the listener.</summary>
        public void InvokeFilter(ICharSequence constraint, IFilterListener listener)
        {
            // Android runs PerformFiltering on a background worker thread and only PublishResults
            // on the UI thread. This stub runs both, and then the listener, together in a single
            // item on the UI queue.
            UiThread.Current.Enqueue(() =>
            {
                var results = PerformFiltering(constraint);
                PublishResults(constraint, results);
                listener?.OnFilterComplete(results?.Count ?? -1);
            });
        }
    }

    public class HeaderViewListAdapter : Java.Lang.Object, IListAdapter, IFilterable
    {
        readonly ListView _list;
        /// <summary>
        /// Android's public constructor copies header and footer info lists that it is given. This
        /// internal one reads the ListView's lists live, so headers or footers added later change
        /// the counts at once.
        /// </summary>
        internal HeaderViewListAdapter(ListView list, IListAdapter adapter) { _list = list; WrappedAdapter = adapter; }
        public IListAdapter WrappedAdapter { get; }
        public int HeadersCount => _list.Headers.Count;
        public int FootersCount => _list.Footers.Count;
        int Inner => WrappedAdapter?.Count ?? 0;
        public int Count => HeadersCount + Inner + FootersCount;
        public Filter Filter => (WrappedAdapter as IFilterable)?.Filter;

        (int kind, int index) Locate(int position) =>
            position < HeadersCount ? (0, position) : position < HeadersCount + Inner ? (1, position - HeadersCount) : (2, position - HeadersCount - Inner);

        public Java.Lang.Object GetItem(int position)
        {
            var (kind, i) = Locate(position);
            return kind == 1 ? WrappedAdapter.GetItem(i) : (kind == 0 ? _list.Headers[i] : _list.Footers[i]).Data;
        }
        public long GetItemId(int position) { var (kind, i) = Locate(position); return kind == 1 ? WrappedAdapter.GetItemId(i) : -1; }
        public View GetView(int position, View convertView, ViewGroup parent)
        {
            var (kind, i) = Locate(position);
            // Android never hands a header or footer view to the adapter for reuse.
            if (_list.Headers.Concat(_list.Footers).Any(f => f.View == convertView)) convertView = null;
            return kind == 1 ? WrappedAdapter.GetView(i, convertView, parent) : (kind == 0 ? _list.Headers[i] : _list.Footers[i]).View;
        }
        public bool IsEnabled(int position)
        {
            var (kind, i) = Locate(position);
            return kind == 1 ? WrappedAdapter.IsEnabled(i) : (kind == 0 ? _list.Headers[i] : _list.Footers[i]).IsSelectable;
        }
        public void RegisterDataSetObserver(DataSetObserver observer) => WrappedAdapter?.RegisterDataSetObserver(observer);
        public void UnregisterDataSetObserver(DataSetObserver observer) => WrappedAdapter?.UnregisterDataSetObserver(observer);
    }

    public interface IExpandableListAdapter : IJavaObject
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        long GetGroupId(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
    }
}
