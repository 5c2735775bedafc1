using Android.Content;
using Android.Util;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// Time field typed as HH:mm; Value holds the time on today's date.
    /// </summary>
    public class TimePickerLayoutView : DatePickerLayoutView
    {
        protected override string Format { get { return "HH:mm"; } }

        public TimePickerLayoutView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
