/*
 * Main drawer-menu activity, launched single-task and also opened by links whose scheme is
 * "pocketagency". A link's last path segment decides between the paid-bill screen and an error
 * notice, using the payment details held by DebitManager. A profile header sits on top of the
 * drawer list and is filled from the account manager on every resume and whenever AccountManager
 * raises OnAccountUpdated. On a fresh start the menu entry at position 1 is opened, and a launch
 * carrying the CoachMark flag with no stored account opens ProfileCoachMarkActivity.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Net = Android.Net;

using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.Utils;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Core.Managers;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Exceptions;
using ProgressDialog = Android.App.ProgressDialog;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	[Activity(Label = "@string/Attendance", Icon = "@drawable/ActionBarAttendance", LaunchMode = global::Android.Content.PM.LaunchMode.SingleTask, Theme = "@style/Theme.Syteto", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	[IntentFilter(new [] { "android.intent.action.VIEW" }, Categories = new [] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" }, DataScheme = "pocketagency")]
	public class MainActivity : MenuActivity
	{
		protected View _profileView;
		protected View _headerContent;
		protected TextView _usernameTextView;
		protected TextView _cpfcnpjTextView;
		protected LinearLayout _signup;

		protected override int MenuListArrayId { get { return Resource.Array.LeftMenuKeys; } }

		Task taskProcessUri;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// A launch link is detected before base.OnCreate, which has not yet set up the
			// fragment manager that handling the link needs.
			if (Intent.Data != null && Intent.Data.ToString().Contains("pocketagency"))
			{
				// Queued on the UI thread, so the link is handled once the screen is set up.
				taskProcessUri = new TaskFactory(TaskScheduler.FromCurrentSynchronizationContext()).StartNew(() =>
				{
					ProcessUri(Intent);
				});
			}

			// These views are inflated before base.OnCreate because MenuActivity.OnCreate calls
			// AfterViews, which adds _profileView to the menu list; in the other order AfterViews
			// would get null.
			_profileView = LayoutInflater.Inflate(Resource.Layout.ProfileLayout, null);
			_headerContent = _profileView.FindViewById<LinearLayout>(Resource.Id.HeaderContent);
			_usernameTextView = _profileView.FindViewById<TextView>(Resource.Id.Username);
			_cpfcnpjTextView = _profileView.FindViewById<TextView>(Resource.Id.Cpfcnpj);
			_signup = _profileView.FindViewById<LinearLayout>(Resource.Id.SignUp);

			base.OnCreate(savedInstanceState);

			// Only a creation without saved state counts as first, so a recreated activity does
			// not reopen the default screen.
			if (savedInstanceState == null)
			{
				_firstExecution = true;
			}
			StartCoachMarkProfileScreenIfNecessary();
		}

		// The account is awaited even when the flag is absent; the coach mark opens only when
		// CoachMark is true and no account exists.
		private async void StartCoachMarkProfileScreenIfNecessary()
		{
			var coachMark = Intent.GetBooleanExtra("CoachMark", false);

			var account = await _accountManager.GetAccountAsync();

			if (!coachMark || account != null)
			{
				return;
			}

			StartActivity(typeof(ProfileCoachMarkActivity));
		}

		bool _firstExecution;

		// The base finds the drawer and menu list first; the header is added before OnResume sets
		// the adapter, and with a header the list wraps that adapter in a HeaderViewListAdapter,
		// which StartMenuListItemScreen expects.
		protected override void AfterViews()
		{
			base.AfterViews();
			AccountManager.OnAccountUpdated += UpdateAccount;
			_menuListView.AddHeaderView(_profileView);
			_profileView.Click += HeaderClick;
			// Account details stay hidden until UpdateAccount receives an account.
			_headerContent.Visibility = ViewStates.Gone;
		}

		// A pending link task from OnCreate is awaited once; any exception it throws opens the
		// error notice, and the field is cleared either way.
		protected async override void OnStart()
		{
			base.OnStart();
			if (taskProcessUri != null)
			{
				try
				{
					await taskProcessUri;
				}
				catch (Exception)
				{
					NotifyErrorPaymentHandle();
				}
				finally
				{
					taskProcessUri = null;
				}
			}
		}

		void HeaderClick(object sender, EventArgs e)
		{
			StartAccountProfileScreen();
		}

		void FirstExecution()
		{
			if (_firstExecution)
			{
				StartMenuListItemScreen(1);
				_firstExecution = false;
			}
		}

		// base.OnResume rebuilds the menu adapter before the default screen opens and the header
		// is refreshed with the current account.
		protected async override void OnResume()
		{
			base.OnResume();
			FirstExecution();
			var account = await _accountManager.GetAccountAsync();
			UpdateAccount(null, account);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// AccountManager's event is reached through the type, so the subscription would keep
			// this activity referenced after destruction without this removal.
			AccountManager.OnAccountUpdated -= UpdateAccount;
		}

		void UpdateAccount(object sender, Account account)
		{
			// A null account leaves the header as it is, keeping the sign-up view.
			if (account == null)
			{
				return;
			}

			// The header switches from sign-up to account details only once; later updates just
			// rewrite the text.
			if (_headerContent.Visibility == ViewStates.Gone)
			{
				_headerContent.Visibility = ViewStates.Visible;
				_signup.Visibility = ViewStates.Gone;
			}

			_usernameTextView.Text = account.FirstName + " " + account.LastName;
			_cpfcnpjTextView.Text = new Contract.Models.CpfCnpj(account.CpfCnpj).ToString();
		}

		private void ProcessPaymentReturn(Intent intent, Net.Uri uri, PaymentInformation paymentInformation)
		{
			if (paymentInformation != null)
			{
				if (uri.LastPathSegment == "OK")
				{
					AnalyticsAdapter.Tracker.StartTrackPageView(this, "BillPaymentFinishedScreen");
					this.StartNotifyPaidBillScreen(paymentInformation);
				}
				else if (uri.LastPathSegment == "Erro")
				{
					AnalyticsAdapter.Tracker.StartTrackPageView(this, "BillPaymentFinishedScreenError");
					NotifyErrorPaymentHandle();
				}
			}
		}

		// Opens an AttendanceNoticeScreen with the generic error message and the failure image as
		// action bar icon; GetCurrentFragment must return a fragment here, since its Activity is
		// the context for the class name.
		private void NotifyErrorPaymentHandle()
		{
			var attendanceImage = Resource.Drawable.AttendanceImageOverviewFailure;
			var intent = new Intent();

			intent.PutExtra("ResultMessage", GetString(Resource.String.OpsMessage));
			intent.PutExtra("ActionBarTitle", GetString(Resource.String.Attendance));
			intent.PutExtra("ActionBarIcon", attendanceImage);
			intent.SetClassName(GetCurrentFragment().Activity, typeof(AttendanceNoticeScreen));
			StartFragment(intent);
		}

		// Being single-task, links arriving while the activity exists come here instead of
		// creating a new instance, and are handled immediately.
		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);
			ProcessUri(intent);
		}

		// The link supplies only the outcome; the payment details come from DebitManager.
		private void ProcessUri(Intent intent)
		{
			var uri = intent.Data;
			var paymentInformation = ManagerFactory.DebitManager.GetPaymentInformation();
			ProcessPaymentReturn(intent, uri, paymentInformation);
		}
	}
}
