/*
 * Shows an Attendance as a list row. The title view finds it once at construction, and Bind fills
 * it with the attendance type, protocol and date.
 */
using Android.Content;
using Android.Widget;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class HistoryListItemView : LinearLayout
    {
        private TextView _titleTextView;
        private TextView _createdAtTextView;
        private TextView _protocolTextView;

        public HistoryListItemView(Context context) : base(context)
        {
            Inflate(Context, Resource.Layout.view_history_list_item, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
            _protocolTextView = FindViewById<TextView>(Resource.Id.protocolTextView);
            _createdAtTextView = FindViewById<TextView>(Resource.Id.createdAtTextView);
        }

        public void Bind(Attendance attendance)
        {
            // Upper-casing means the type is shown in capitals whatever case the server returns.
            _titleTextView.Text = attendance.Type.ToUpper();
            _protocolTextView.Text = attendance.Protocol.ToString();
            // The date is written as day/month/year in the pt-BR culture.
            _createdAtTextView.Text = attendance.Date.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("pt-BR"));
        }
    }
}
