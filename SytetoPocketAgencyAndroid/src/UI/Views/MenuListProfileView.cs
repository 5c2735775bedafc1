/*
 * Shows the signed-in account's profile header: the full name and the CPF/CNPJ text. Both views
 * are found once in the constructor and filled in Bind.
 */
using Android.Content;
using Android.Widget;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Views
{
    public class MenuListProfileView : LinearLayout
    {
        private TextView _usernameTextView;
        private TextView _cpfcnpjTextView;

        public MenuListProfileView(Context context)
            : base(context)
        {
            Inflate(Context, Resource.Layout.view_menu_list_profile, this);

            _usernameTextView = FindViewById<TextView>(Resource.Id.usernameTextView);
            _cpfcnpjTextView = FindViewById<TextView>(Resource.Id.cpfcnpjTextView);
        }

        public void Bind(Account account)
        {
            // The full name is the first and last name joined with one space, for example "Ana"
            // and "Lima" give "Ana Lima".
            _usernameTextView.Text = account.FirstName + " " + account.LastName;
            // The text comes from the CpfCnpj value's own ToString.
            _cpfcnpjTextView.Text = account.CpfCnpj.ToString();
        }
    }
}
