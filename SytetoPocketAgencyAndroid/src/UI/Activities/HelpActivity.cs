/*
 * Help activity: after the base sets up the fragment manager it loads HelpLayout and pushes
 * HelpScreen as the first fragment. Back from an AttendanceNoticeScreen pops straight back to
 * HelpScreen, skipping any screens in between; from anywhere else it pops one screen or finishes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android.Runtime;
using Syteto.PocketAgency.Android.UI.Fragments;

namespace Syteto.PocketAgency.Android.UI.Activities
{
	[Activity(Label = "@string/Help", Theme = "@style/Theme.Syteto", Icon = "@drawable/ActionBarHelp", ScreenOrientation = ScreenOrientation.Portrait)]
	public class HelpActivity : BaseActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.HelpLayout);
			StartHelpScreen();
		}

		protected override void Back()
		{
			if (_fragmentManager.Peek().GetType() == typeof(AttendanceNoticeScreen))
				_fragmentManager.PopBackStack(typeof(HelpScreen));
			else
				base.Back();
		}

		void StartHelpScreen()
		{
			var intent = new Intent();
			intent.SetClassName(this, typeof(HelpScreen));
			_fragmentManager.PushBackStack(intent);
		}		
	}
}
