/*
 * Registers a power outage for the installation given in the arguments and shows the resulting
 * protocol with its address and postal code. The registration runs inside MakeRequestAsync on
 * resume. While both the outage and installation fields are set, later resumes only redraw. Views
 * found in OnInjectViews are filled by SetLayout, and the page tracking started on resume stops in
 * OnStop.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Fragment = Android.Support.V4.App.Fragment;

namespace Syteto.PocketAgency.Android.UI.Screens
{
	[Fragment(Label = "@string/PowerOutage", Icon = "@drawable/ActionBarPowerOutage", ProtocolLabel = "@string/PowerOutageProtocol")]
	[Request(RequestOnResume = true, FinishOnCancel = true)]
	public class PowerOutageScreen : RequestFragment
	{
		private IPowerOutageManager _powerOutageManager;
		private TextView _protocolTitleTextView;
		private TextView _protocolTextView;
		private TextView _addressTextView;
		private TextView _postalCodeTextView;
		private LinearLayout _mainLayout;

		/// <summary>
		/// Cached so the outage is not registered again on each resume. It is not saved in instance
		/// state, so a recreated fragment registers once more.
		/// </summary>
		private PowerOutage _powerOutage;
		private Install _facility;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_powerOutageManager = ManagerFactory.PowerOutageManager;
		}

		public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container,
			Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.Screen_PowerOutage, null);
		}

		public override async void OnResume()
		{
			base.OnResume();

			await MakeRequestAsync(async () =>
				{
					// If either field is missing, the arguments are read again and the outage is
					// registered again.
					if (_powerOutage == null || _facility == null)
					{
						var account = GetAccountFromArgument();
						var facilityJSON = Arguments.GetString("FacilityJSON");
						_facility = JsonConvert.DeserializeObject<Install>(facilityJSON);

						_powerOutage = await _powerOutageManager.RegisterPowerOutageAsync(account, _facility);
					}

					SetLayout(_powerOutage, _facility);

					// Tracking starts only after the layout has been drawn.
					AnalyticsAdapter.Tracker.StartTrackPageView(this);
				});
		}

		public override void OnInjectViews(View view)
		{
			base.OnInjectViews(view);
			_protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.protocol_title);
			_protocolTextView = view.FindViewById<TextView>(Resource.Id.protocol);
			_addressTextView = view.FindViewById<TextView>(Resource.Id.addres_text);
			_postalCodeTextView = view.FindViewById<TextView>(Resource.Id.postal_code);
			_mainLayout = view.FindViewById<LinearLayout>(Resource.Id.main_layout);
		}

		private void SetLayout(PowerOutage powerOutage, Install facility)
		{
			_protocolTitleTextView.Text = Resources.GetString(Resource.String.PowerOutageProtocol);
			_protocolTextView.Text = powerOutage.Protocol;

			_addressTextView.Text = facility.Address.ToString();
			_postalCodeTextView.Text = facility.Address.Zipcode;

			// Made visible only after every field has been filled.
			_mainLayout.Visibility = ViewStates.Visible;
		}

		public override void OnStop()
		{
			base.OnStop();
			// Ends the page tracking that OnResume started.
			AnalyticsAdapter.Tracker.StopTrack(this);
		}
	}
}
