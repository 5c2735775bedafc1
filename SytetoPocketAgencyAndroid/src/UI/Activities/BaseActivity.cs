/*
 * Base activity that wraps the support fragment manager in a BaseFragmentManager holding a stack
 * of screen fragments, and keeps a custom action bar title in step with the fragment on top.
 * OnCreate creates _fragmentManager and _titleView, so subclasses must call it before using
 * either. Every back-stack change re-reads the top fragment through Peek and rebinds icon and
 * label from that fragment's attribute, or from the activity's ActivityAttribute when there is
 * none. Back and Up both pop one screen, or finish the activity once the manager reports empty.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;

using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	public abstract class BaseActivity : global::Android.Support.V7.App.ActionBarActivity, global::Android.Support.V4.App.FragmentManager.IOnBackStackChangedListener
	{
		#region Fields

		protected BaseFragmentManager _fragmentManager;

		protected BaseFragment _fragment;

		protected ActionBarTitleView _titleView;

		protected Action _onBackPressedAction;

		private const int AccountProfileCode = 2050;

		#endregion

		#region Properties

		public ActionBarTitleView ActionBarCustomView
		{
			get { return _titleView; }
		}

		/// <summary>
		/// Setting this also rebinds the title view, so it must only be set after OnCreate has
		/// created _titleView.
		/// </summary>
		protected BaseFragment Fragment
		{
			get { return _fragment; }
			set
			{
				_fragment = value;
				if (_fragment != null)
				{
					_titleView.Bind(FragmentAttribute.GetIcon(_fragment), FragmentAttribute.GetLabel(_fragment));
				}
				else
				{
					BindFromActivityAttribute(_titleView);
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Resolves the ActivityAttribute's Icon and Label strings to resources by name in this
		/// package and binds them; a missing attribute leaves the title untouched, and an empty
		/// Icon or Label binds null for that part.
		/// </summary>
		void BindFromActivityAttribute(ActionBarTitleView titleView)
		{
			// Passing true also searches base classes, so a subclass without its own Activity
			// attribute can take one from a parent.
			var attribute = GetType().GetCustomAttributes(typeof(ActivityAttribute), true)
				.FirstOrDefault(a => a is ActivityAttribute) as ActivityAttribute;
			if (attribute == null)
				return;

			Drawable icon = null;
			string label = null;

			if (!string.IsNullOrEmpty(attribute.Icon))
			{
				// Only the icon name is lowercased before the lookup; the label name is used as
				// written.
				int iconResID = Resources.GetIdentifier(attribute.Icon.ToLower(), null, PackageName);
				icon = Resources.GetDrawable(iconResID);
			}

			if (!string.IsNullOrEmpty(attribute.Label))
			{
				int labelResID = Resources.GetIdentifier(attribute.Label, null, PackageName);
				label = Resources.GetString(labelResID);
			}

			titleView.Bind(icon, label);
		}

		/// <summary>
		/// The manager is created before the listener is registered, and the custom action bar view
		/// before Fragment is assigned, because the setter binds into _titleView.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			_fragmentManager = new BaseFragmentManager(SupportFragmentManager);
			SupportFragmentManager.AddOnBackStackChangedListener(this);

			SupportActionBar.SetDisplayShowCustomEnabled(true);
			SupportActionBar.SetDisplayShowTitleEnabled(false);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetCustomView(Resource.Layout.ActionBarTitleLayout);

			_titleView = new ActionBarTitleView(this, SupportActionBar.CustomView);
			// Binds the title right away from whatever fragment Peek reports, or from the activity
			// attribute when it reports none.
			Fragment = _fragmentManager.Peek();
		}

		/// <summary>
		/// Up runs the same Back logic as the back key, but still returns whatever the base
		/// implementation reported.
		/// </summary>
		public override bool OnSupportNavigateUp()
		{
			var handled = base.OnSupportNavigateUp();
			Back();

			return handled;
		}

		public override void OnBackPressed()
		{
			Back();
		}

		public virtual void OnBackStackChanged()
		{
			Fragment = _fragmentManager.Peek();
		}

		/// <summary>
		/// Subclasses override this to change the back target, as HelpActivity does.
		/// </summary>
		protected virtual void Back()
		{
			if (!_fragmentManager.IsEmpty)
			{
				_fragmentManager.PopBackStack();
			}
			else
			{
				Finish();
			}
		}

		protected bool IsBackStackRoot()
		{
			return _fragmentManager.IsEmpty;
		}

		public void StartAccountProfileScreen()
		{
			var intent = new Intent();
			intent.SetClass(this, typeof(ProfileActivity));
			// Started for a result under request code AccountProfileCode (2050).
			StartActivityForResult(intent, AccountProfileCode);
			OverridePendingTransition(Resource.Animation.anim_slide_in_left, Resource.Animation.anim_slide_out_left);
		}

		public virtual global::Android.Support.V4.App.Fragment StartFragment(Intent intent)
		{
			return _fragmentManager.PushBackStack(intent);
		}

		public virtual global::Android.Support.V4.App.DialogFragment StartDialogFrament(Intent intent)
		{
			return _fragmentManager.StartDialog(intent);
		}

		/// <summary>
		/// Pops the given fragment instead of simply the top entry, passing along whether it was
		/// cancelled.
		/// </summary>
		public virtual void FinishFragment(BaseFragment baseFragment, bool isCancel = false)
		{
			_fragmentManager.PopBackStack(baseFragment, isCancel);
		}

		public void HideKeyboard()
		{
			var keyboard = (InputMethodManager)GetSystemService(InputMethodService);
			// Without a focused view there is no window token to hide the keyboard from, so
			// nothing happens.
			if (CurrentFocus != null)
				keyboard.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.None);
		}

		public void StartContactUsScreen()
		{
			var intent = new Intent();
			intent.SetClassName(this, typeof(ContactUsScreen));
			_fragmentManager.PushBackStack(intent);
		}

		public BaseFragment GetCurrentFragment()
		{
			return _fragmentManager.Peek();
		}

		#endregion
	}
}
