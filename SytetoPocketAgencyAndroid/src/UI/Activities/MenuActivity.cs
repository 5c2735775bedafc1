/*
 * Base for activities with a side drawer menu. OnCreate sets MenuLayout, then AfterViews finds the
 * drawer, list and account manager, then Init builds the drawer toggle, each step needing the one
 * before. Menu entries are read from nested typed-array resources and rebuilt into the list
 * adapter on every resume; picking one pushes the screen it names onto the fragment stack,
 * optionally clearing the stack first. The drawer indicator shows only while the fragment manager
 * is empty, and the options menu offers help, profile and a close-drawer action.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

using Android.Support.V4.App;
using Android.Support.V4.Widget;

using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Screens;
using HeaderViewListAdapter = Android.Widget.HeaderViewListAdapter;
using ListView = Android.Widget.ListView;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android.Runtime;
using TextView = Android.Widget.TextView;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.Utils;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	public abstract class MenuActivity : BaseActivity
	{
		#region Fields

		protected ListView _menuListView;

		protected DrawerLayout _drawerLayout;

		protected ActionBarDrawerToggle _drawerToggle;

		protected Contract.Managers.IAccountManager _accountManager;

		/// <summary>
		/// Written in OnPrepareOptionsMenu and read in OnOptionsItemSelected to record a menu page
		/// view when an item is tapped with the drawer open.
		/// </summary>
		private bool _drawerOpen = false;

		#endregion

		#region Properties

		/// <summary>
		/// Resource id of a typed array whose entries are themselves typed arrays, one per menu
		/// entry.
		/// </summary>
		protected abstract int MenuListArrayId { get; }

		#endregion
		#region Methods

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.MenuLayout);
			AfterViews();
			Init();
		}
		#endregion
		#region Methods

		protected virtual void AfterViews()
		{

			_drawerLayout = FindViewById<DrawerLayout>(Resource.Id.right_drawer_layout);
			_menuListView = FindViewById<ListView>(Resource.Id.rightMenuListView);
			_accountManager = ManagerFactory.AccountManager;

			_menuListView.ItemClick += MenuListItemClick;
		}

		protected override void OnResume()
		{
			base.OnResume();
			var items = GetMenuListItems(MenuListArrayId);
			// The item list and adapter are built fresh on every resume from the resources.
			_menuListView.Adapter = new GenericListAdapter<MenuListItemView, MenuListItem>(this, _menuListView, items);
		}

		public override void OnConfigurationChanged(Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			// The drawer toggle has to be told about configuration changes to keep its indicator
			// in step.
			_drawerToggle.OnConfigurationChanged(newConfig);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// The keyboard is hidden before any action so it does not stay over a newly opened
			// screen.
			HideKeyboard();
			if (_drawerOpen)
			{
				AnalyticsAdapter.Tracker.StartTrackPageView("MenuScreen", this);
			}

			// The toggle consumes the home click only while its drawer indicator is enabled;
			// otherwise the click reaches the base class's up handling, which runs Back.
			if (_drawerToggle.OnOptionsItemSelected(item))
				return RefreshOptionsMenu();

			switch (item.ItemId)
			{
				case Resource.Id.HelpButton:
					StartActivity(typeof(HelpActivity));
					return RefreshOptionsMenu();

				case Resource.Id.UserButton:
					// The item is disabled and the menu is then invalidated, which makes the
					// system call OnCreateOptionsMenu again and inflate fresh items.
					item.SetEnabled(false);
					StartAccountProfileScreen();
					return RefreshOptionsMenu();

				case Resource.Id.MoreButton:
					// The more button only closes the drawer and then falls through to the base
					// handling.
					_drawerLayout.CloseDrawer(_menuListView);
					break;

				default:
					break;
			}
			if (item.ItemId == Resource.Id.HelpButton)
			{
				StartActivity(typeof(HelpActivity));
				return RefreshOptionsMenu();
			}
			else if (item.ItemId == Resource.Id.UserButton)
			{
				item.SetEnabled(false);
				StartAccountProfileScreen();
				return RefreshOptionsMenu();
			}

			return base.OnOptionsItemSelected(item);
		}

		bool RefreshOptionsMenu()
		{
			SupportInvalidateOptionsMenu();
			return true;
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.main_menu, menu);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnPrepareOptionsMenu(IMenu menu)
		{
			// Runs every time the menu is invalidated, so _drawerOpen reflects the drawer at the
			// last refresh.
			_drawerOpen = _drawerLayout.IsDrawerOpen(_menuListView);
			if (_drawerOpen)
			{
				SupportActionBar.SetDisplayShowHomeEnabled(true);
			}

			return base.OnPrepareOptionsMenu(menu);
		}

		public override void OnBackStackChanged()
		{
			base.OnBackStackChanged();
			// After the base rebinds the title, the drawer indicator is re-evaluated for the new
			// stack depth.
			RefreshMenu();
		}

		protected void StartMenuListItemScreen(int position)
		{
			// The adapter is a HeaderViewListAdapter only once a header view has been added, as
			// MainActivity does; otherwise no screen opens, yet the row is still checked and the
			// drawer closed.
			var headerViewAdapter = _menuListView.Adapter as HeaderViewListAdapter;
			if (headerViewAdapter != null)
			{
				var adapterItem = headerViewAdapter.WrappedAdapter as GenericListAdapter<MenuListItemView, MenuListItem>;
				// position indexes the wrapped adapter directly, while SetItemChecked below uses
				// the same position on the list.
				var item = adapterItem[position];
				ChooseMenuItem(item);
			}
			_menuListView.SetItemChecked(position, true);
			_drawerLayout.CloseDrawer(_menuListView);
		}

		void ChooseMenuItem(MenuListItem item)
		{
			var intent = new Intent();
			intent.SetClassName(this, item.Type);
			// Clearing first makes the chosen screen the only entry on the stack.
			if (item.CleanStack)
				_fragmentManager.CleanBackStack();

			_fragmentManager.PushBackStack(intent);
		}

		/// <summary>
		/// Each inner array gives the title at index 0, icon at 1, screen type name at 2 and the
		/// CleanStack flag at 3, defaulting to false; e.g. a top array of three entries yields
		/// three items in that order.
		/// </summary>
		protected IList<MenuListItem> GetMenuListItems(int menuResID)
		{
			var list = new List<MenuListItem>();
			var array = Resources.ObtainTypedArray(menuResID);
			for (int i = 0; i < array.Length(); i++)
			{
				var resID = array.GetResourceId(i, 0);
				var menuArray = Resources.ObtainTypedArray(resID);
				var item = new MenuListItem
				{
					Title = menuArray.GetString(0),
					Icon = menuArray.GetDrawable(1),
					Type = menuArray.GetString(2),
					CleanStack = menuArray.GetBoolean(3, false)
				};
				// Typed arrays are shared resources, so each one is recycled as soon as its values
				// are read.
				menuArray.Recycle();
				list.Add(item);
			}
			array.Recycle();
			return list;
		}

		private void Init()
		{
			// Needs _drawerLayout from AfterViews; SyncState then aligns the indicator with the
			// drawer's current state.
			_drawerToggle = new MyActionBarDrawerToggle(this, _drawerLayout, Resource.Drawable.ABC_ic_drawer_am, Resource.String.drawer_open, Resource.String.drawer_close);

			_drawerLayout.SetDrawerListener(_drawerToggle);
			_drawerToggle.SyncState();
			RefreshMenu();
		}

		private void RefreshMenu()
		{
			// The hamburger indicator is shown only while IsBackStackRoot reports the fragment
			// manager empty; otherwise the toggle shows the up arrow.
			_drawerToggle.DrawerIndicatorEnabled = IsBackStackRoot();
		}

		/// <summary>
		/// Adds a "MenuScreen" page view each time the drawer opens; closing keeps the default
		/// behaviour.
		/// </summary>
		private class MyActionBarDrawerToggle : ActionBarDrawerToggle
		{
			MenuActivity _menuActivity;

			public MyActionBarDrawerToggle(MenuActivity menuActivity, DrawerLayout drawerLayout, int image, int open, int close)
				: base(menuActivity, drawerLayout, image, open, close)
			{
				_menuActivity = menuActivity;
			}

			public override void OnDrawerClosed(View drawerView)
			{
				base.OnDrawerClosed(drawerView);
			}

			public override void OnDrawerOpened(View drawerView)
			{
				base.OnDrawerOpened(drawerView);
				AnalyticsAdapter.Tracker.StartTrackPageView(_menuActivity, "MenuScreen");
			}
		}
		#endregion
		#region Listeners

		private void MenuListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			StartMenuListItemScreen(e.Position);
		}
		#endregion

		#region Exceptions

		private void TreatUnkownException(Exception ex)
		{
			// Shows the exception's message as a long toast, or a fixed text when the exception is
			// null.
			Toast.MakeText(this, ex != null ? ex.Message : "Unknown error", ToastLength.Long).Show();
		}
		#endregion
	}

	/// <summary>
	/// One menu entry as read by GetMenuListItems; Type is a screen class name passed to
	/// Intent.SetClassName when the entry is chosen.
	/// </summary>
	public class MenuListItem : Java.Lang.Object
	{
		public string Title { get; set; }

		public Drawable Icon { get; set; }

		public string Type { get; set; }

		public bool CleanStack { get; set; }
	}
}
