/*
 * Routes exceptions raised in an ActionBarActivity. A NoConnectivityException is shown as a toast
 * and a NetworkConnectionFailureAlert dialog carrying its message; any other exception is toasted
 * and thrown again. The overload is picked from the compile-time type, so a
 * NoConnectivityException held in an Exception variable takes the general path.
 */
using System;

using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Widget;

using Syteto.PocketAgency.Core;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Android.UI.Screens;

namespace Syteto.PocketAgency.Android.Utils
{
	public class ExceptionHandler
	{
		public static void HandleException(NoConnectivityException ex, ActionBarActivity activity)
		{
			// With a null activity the exception is silently dropped.
			if (activity != null)
			{
				Toast.MakeText(activity, ex.Message, ToastLength.Long).Show();
				var intent = new Intent();
				intent.SetClassName(activity, typeof(NetworkConnectionFailureAlert));
				intent.PutExtra("Network Exception", ex.Message);
				StartDialogFragment(intent, activity);
			}
		}

		public static void HandleException(Exception ex, ActionBarActivity activity)
		{
			Toast.MakeText(activity, ex.Message, ToastLength.Long).Show();
			throw ex;
		}

		public static void StartDialogFragment(Intent intent, ActionBarActivity activity)
		{
			// The component class name is resolved to a .NET type, ignoring case and throwing if
			// not found, then created through its parameterless constructor; the extras become the
			// fragment's Arguments and the full type name is its tag.
			var type = Type.GetType(intent.Component.ClassName, true, true);
			var fragment = Activator.CreateInstance(type) as DialogFragment;
			fragment.Arguments = intent.Extras;
			fragment.Show(activity.SupportFragmentManager, type.FullName);
		}
	}
}
