// Stand-in for Android.Widget layouts and pickers (the Android framework): containers holding children, pickers holding their values.
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }

        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public Orientation Orientation { get; set; }
        public void SetGravity(GravityFlags gravity) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
        public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }


    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioGroup : LinearLayout
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }

        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public int CheckedRadioButtonId => Buttons().FirstOrDefault(b => b.Checked)?.Id ?? -1;
        System.Collections.Generic.IEnumerable<RadioButton> Buttons() => Children.OfType<RadioButton>();

        public void Check(int id) { var b = Buttons().FirstOrDefault(x => x.Id == id); if (b != null) b.Checked = true; }

        bool _busy;
        internal void ChildChecked(RadioButton button)
        {
            if (button == null || !button.Checked || _busy) return;
            _busy = true;
            try { foreach (var b in Buttons().Where(b => b != button)) b.Checked = false; }
            finally { _busy = false; }
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }
    }

    public class DatePicker : FrameLayout
    {
        public class DateChangedEventArgs : EventArgs
        {
            public DateChangedEventArgs(int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
        }

        public interface IOnDateChangedListener : Java.Lang.IJavaObject { void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth); }

        IOnDateChangedListener _listener;

        public DatePicker(Context context) : base(context) { var d = DateTime.Today; Year = d.Year; Month = d.Month - 1; DayOfMonth = d.Day; }
        public DatePicker(Context context, IAttributeSet attrs) : this(context) { }

        public int Year { get; private set; }
        /// <summary>0-based, as Android.</summary>
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }
        public DateTime DateTime => new DateTime(Year, Month + 1, DayOfMonth);
        public event EventHandler<DateChangedEventArgs> DateChanged;

        public void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener listener) { Year = year; Month = monthOfYear; DayOfMonth = dayOfMonth; _listener = listener; }
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            Year = year; Month = month; DayOfMonth = dayOfMonth;
            _listener?.OnDateChanged(this, year, month, dayOfMonth);
            DateChanged?.Invoke(this, new DateChangedEventArgs(year, month, dayOfMonth));
        }
    }

    public class TimePicker : FrameLayout
    {
        public class TimeChangedEventArgs : EventArgs
        {
            public TimeChangedEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }

        public TimePicker(Context context) : base(context) { var n = DateTime.Now; Hour = n.Hour; Minute = n.Minute; }
        public TimePicker(Context context, IAttributeSet attrs) : this(context) { }

        int _hour, _minute;
        public int Hour { get => _hour; set { _hour = value; Changed(); } }
        public int Minute { get => _minute; set { _minute = value; Changed(); } }
        public event EventHandler<TimeChangedEventArgs> TimeChanged;
        void Changed() => TimeChanged?.Invoke(this, new TimeChangedEventArgs(_hour, _minute));
    }
}
