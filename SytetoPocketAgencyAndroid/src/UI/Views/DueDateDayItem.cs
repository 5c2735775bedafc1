using System;
using Android.Content;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    /// <summary>
    /// A day of the due-date grid; a tap hands the day number to the click handler as sender.
    /// </summary>
    public class DueDateDayItem : ListItemView<DueDateDay>
    {
        private DueDateDay _day;

        public DueDateDayItem(Context context, EventHandler itemClick) : base(context)
        {
            Click += (sender, e) => itemClick?.Invoke(_day.Day, e);
        }

        public override void Bind(DueDateDay day)
        {
            _day = day;
            Show(day.Day.ToString());
        }
    }
}
