/*
 * Offers one button that deletes the stored account through the account manager and then shows a
 * short toast. OnCreate takes the manager from ManagerFactory, and OnCreateView inflates the
 * layout. AfterViews then attaches the click handler that starts RequestAsync.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Reset")]
    public class ResetScreen : BaseFragment
    {
        private Button _resetButton;
        private IAccountManager _accountManager;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _accountManager = ManagerFactory.AccountManager;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.ScreenReset, null);

            AfterViews(view);

            return view;
        }

        /// <summary>
        /// This method runs as async void: ResetButtonClick returns at once while the deletion
        /// continues.
        /// </summary>
        protected async void RequestAsync()
        {
            // Awaited, so the toast shows once the deletion has ended and a failure skips it.
            await _accountManager.DeleteAccountAsync();
            // The toast uses Activity, so the fragment must still be attached when the deletion
            // finishes. The text is fixed in code rather than taken from a string resource.
            Toast.MakeText(Activity, "Dados excluídos", ToastLength.Short).Show();
        }

        private void AfterViews(View view)
        {
            _resetButton = view.FindViewById<Button>(Resource.Id.ResetButton);
            _resetButton.Click += ResetButtonClick;
        }

        private void ResetButtonClick(object sender, EventArgs e)
        {
            RequestAsync();
        }
    }
}
