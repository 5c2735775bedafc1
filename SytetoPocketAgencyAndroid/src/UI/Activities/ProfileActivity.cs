/*
 * Shows the account profile screen and keeps at most one such activity alive at a time through the
 * static active field. OnCreate finishes any second instance at once. The first instance sets the
 * holder layout, subscribes to AccountManager.OnAccountUpdated and starts AccountScreen, keeping
 * it in _screen. When the account changes, the handler re-checks push registration, redraws the
 * screen with the new account and shows a toast. The options menu adds a help item that opens
 * HelpActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Core.Managers;
using Torbevan.C2M2.Data.Model;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Syteto.PocketAgency.Contract;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	[Activity(Label = "@string/AccountProfile", Icon = "@drawable/ActionBarProfile", Theme = "@style/Theme.Syteto", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProfileActivity : BaseActivity
    {
        private AccountScreen _screen;
        
        /// <summary>
        /// Static, so it is shared by all instances: the instance that runs, cleared by that
        /// instance alone in Finish or, when it is destroyed without Finish, in OnDestroy.
        /// </summary>
        private static ProfileActivity active;

        protected override void OnCreate(Bundle savedInstanceState)
        {           
            base.OnCreate(savedInstanceState);
            
            // A second instance finishes before it sets a layout or subscribes. The active field
            // keeps pointing at the first instance, because Finish clears it only for the instance
            // it names.
            if (active != null)
            {
                Finish();
                return;
            }

            active = this;
            SetContentView(Resource.Layout.HolderView);

            // Subscribed here and removed in OnDestroy. A duplicate instance returns before this
            // line, and removing a handler that was never added to a C# event does nothing.
            AccountManager.OnAccountUpdated += UpdateAccountProfile;
            StartAccountScreen();
        }

        public override void FinishFragment(BaseFragment fragment, bool isCancel)
        {
            
        }

        protected override void Back()
        {
            Finish();
        }

        public override void Finish()
        {
            base.Finish();
            if (active == this) active = null;
            this.OverridePendingTransition(Resource.Animation.slide_in_back, Resource.Animation.slide_out_back);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (active == this) active = null;
            AccountManager.OnAccountUpdated -= UpdateAccountProfile;
        }

        private void StartAccountScreen()
        {
            var intent = new Intent();
            intent.SetClassName(this, typeof(AccountScreen));
            // The result is cast with as, so _screen is null if StartFragment does not return an
            // AccountScreen.
            _screen = StartFragment(intent) as AccountScreen;
        }

        private void UpdateAccountProfile(object sender, Account account)
        {
            GcmWrapper.RegisterInGCMIfNeeded(this);
            // Runs on each account update for as long as this instance stays subscribed, that is
            // until OnDestroy.
            _screen.UpdateLayout(account);
            Toast.MakeText(this, GetString(Resource.String.UserAccountUpdatedMessage), ToastLength.Long).Show();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.accountScreenMenuHelpForm:
                    // Returning true marks the help item as handled, so the base class does not
                    // process it.
                    StartActivity(typeof(HelpActivity));
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.HelpMainMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }
    }
}
