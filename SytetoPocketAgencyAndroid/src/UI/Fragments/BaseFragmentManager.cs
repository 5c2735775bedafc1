/*
 * Wraps a support FragmentManager to show fragments, named by an Intent's component class, in one
 * container. Each back-stack entry is named by the fragment type's full name, the same string used
 * as its fragment tag. That shared name lets Peek find the top fragment and lets pops return to a
 * given type's entry. Dialogs use the same tag scheme, but a new dialog instance is created each
 * time.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Extensions;
using System;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using DialogFragment = Android.Support.V4.App.DialogFragment;


namespace Syteto.PocketAgency.Android.UI.Fragments
{
    public class BaseFragmentManager
	{
		#region Attributes

		private FragmentManager _manager;

		#endregion

		#region Properties

		public bool IsEmpty
		{
			// A stack holding a single entry still counts as empty.
			get { return _manager.BackStackEntryCount <= 1; }
		}

		#endregion

		#region Constructors

		public BaseFragmentManager(FragmentManager manager)
		{
			_manager = manager;
		}

		#endregion

		#region Methods

		public BaseFragment PushBackStack(Intent intent)
		{
			// The component class name is resolved as a type, ignoring case; an unknown name
			// throws.
			var type = Type.GetType(intent.Component.ClassName, throwOnError: true, ignoreCase: true);

			var newFragment = (_manager.FindFragmentByTag(type.FullName)) as BaseFragment;
			// A fragment already under that tag is reused and given the new intent's extras; being
			// active it cannot take new arguments, so the extras replace what the bundle it holds has.
			newFragment = newFragment ?? Activator.CreateInstance(type) as BaseFragment;
			if (newFragment.Arguments == null) newFragment.Arguments = new Bundle();
			newFragment.Arguments.Clear();
			if (intent.Extras != null) newFragment.Arguments.PutAll(intent.Extras);


			var transaction = _manager.BeginTransaction();
			transaction.Replace(Resource.Id.fragment_container, newFragment, type.FullName);
			// The entry name equals the tag, which Peek and the named pops depend on.
			transaction.AddToBackStack(type.FullName);
			transaction.Commit();

			return newFragment;
		}

		/// <summary>
		/// Returns to the parent type FragmentAttribute gives for the fragment, or one step back
		/// when it gives none. The None flag keeps the parent's entry, so the parent is shown
		/// again.
		/// </summary>
		public void PopBackStack(BaseFragment fragment, bool isCancel = false)
		{
			var parentType = FragmentAttribute.GetParentFragment(fragment, isCancel);

			if (parentType == null)
				_manager.PopBackStack();
			else
				_manager.PopBackStack(parentType.FullName, (int)PopBackStackFlags.None);
		}

		public void PopBackStack(Type specificFragment)
		{
			_manager.PopBackStack(specificFragment.FullName, (int)PopBackStackFlags.None);
		}

		public void PopBackStack()
		{
			var current = Peek();
			this.PopBackStack(current, false);
		}

		public DialogFragment StartDialog(Intent intent)
		{
			var type = Type.GetType(intent.Component.ClassName, throwOnError: true, ignoreCase: true);

			var newFragment = _manager.FindFragmentByTag(type.FullName) as DialogFragment;

			// An added dialog under the tag is removed and the removal is run at once, so the new
			// dialog does not share the tag with it.
			if(newFragment != null && newFragment.IsAdded)
            {
				_manager.BeginTransaction().Remove(newFragment).Commit();
				_manager.ExecutePendingTransactions();
			}

			var result = Activator.CreateInstance(type) as DialogFragment;
			result.Arguments = intent.Extras;

			result.Show(_manager.BeginTransaction(), type.FullName);

			return result;
		}

        public BaseFragment Peek()
        {
            // Null when nothing is on the stack; otherwise the top entry's name doubles as the tag
            // to look up.
            if (_manager.BackStackEntryCount <= 0) return null;
            var backStackEntry = _manager.GetBackStackEntryAt(_manager.BackStackEntryCount - 1);
            if (backStackEntry == null) return null;
            return (BaseFragment)_manager.FindFragmentByTag(backStackEntry.Name);
        }

		public void CleanBackStack()
		{
			// A null name with Inclusive pops every entry, and does so before returning.
			_manager.PopBackStackImmediate(null, (int)PopBackStackFlags.Inclusive);
		}

		#endregion

	}
}
