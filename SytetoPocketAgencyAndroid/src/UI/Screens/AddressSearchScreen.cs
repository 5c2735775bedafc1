/*
 * Collects an address through an autocomplete field and, when continue is tapped, checks it is not
 * empty before opening InstallDataScreen. The account and facility from this fragment's arguments
 * go forward, along with a TemporaryConnection JSON. Validate throws its errors as an
 * AggregateException of ArgumentExceptions. ContinueClick catches it, and HandleException turns
 * each ParamName into an error message on the field. Views are wired in OnInjectViews, which must
 * run before the button can fire. Page-view tracking runs from OnStart to OnStop.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Android.UI.Views;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Fragment = Syteto.PocketAgency.Android.UI.Fragments.FragmentAttribute;
using Request = Syteto.PocketAgency.Android.UI.Fragments.RequestAttribute;
using RequestFragment = Syteto.PocketAgency.Android.UI.Fragments.RequestFragment;

namespace Syteto.PocketAgency.Android.UI.Screens
{
	/// <summary>
	/// First temporary-connection step: collects an address and passes it on to InstallDataScreen
	/// inside a TemporaryConnection JSON.
	/// </summary>
	[Fragment(Label = "@string/TemporaryConnection", Icon="@drawable/actionbartemporaryconnection")]
    public class AddressSearchScreen : RequestFragment
    {
		/// <summary>
		/// The text of this field is the only value checked by Validate and the only value this
		/// screen adds to the TemporaryConnection.
		/// </summary>
		AutoCompleteTextView _autoCompleteTextView;
        AddressGoogleAutoCompleteAdapter _adapter;
		TextView _addressMessageTextView;
		Button _continueButton;
		/// <summary>
		/// Holds the ArgumentExceptions from the latest Validate call. The ArgumentException
		/// handler in ContinueClick appends to it before showing them all.
		/// </summary>
		IList<Exception> _exceptions;

		public override View OnInflateLayout (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			IsAnalyticRegister = true;
            return inflater.Inflate (Resource.Layout.AddressSearchScreen, null);
		}

		public override void OnInjectViews (View rootView)
		{
			base.OnInjectViews (rootView);
            // The field and its message view must be found before the watcher below is built from
            // them.
            _autoCompleteTextView = rootView.FindViewById<AutoCompleteTextView> (Resource.Id.TechnicalInformation_Address);
            _addressMessageTextView = rootView.FindViewById<TextView>(Resource.Id.AddressMessage);

            // The field's suggestions come from this adapter, which is created with the hosting
            // Activity.
            _adapter = new AddressGoogleAutoCompleteAdapter (Activity);
            _autoCompleteTextView.Adapter = _adapter;

			_continueButton = rootView.FindViewById<Button>(Resource.Id.FifteenDaysContinueButton);
            
            // Pairs the field with the same message view that ShowErrorMessage uses for the
            // empty-address error.
            _autoCompleteTextView.AddTextChangedListener(new FieldTextWatcher(_autoCompleteTextView, _addressMessageTextView));
			_continueButton.Click += ContinueClick;

			// Keeps the keyboard closed when the screen opens, so it appears only once the user
			// taps the field.
			Activity.Window.SetSoftInputMode(SoftInput.StateHidden);
		}

        public override void OnResume()
        {
            base.OnResume();
        }


		/// <summary>
		/// Validate runs before anything is read or sent. On empty text, the AggregateException
		/// skips the navigation and goes straight to HandleException.
		/// </summary>
		void ContinueClick(object sender, EventArgs e)
		{
			try
			{
				HideKeyboard();
				Validate();

                // The account is rebuilt from the arguments and re-serialized. The facility JSON
                // is forwarded as the same string it arrived as.
                var account = GetAccountFromArgument();
                var facilityJSON = this.Arguments.GetString("FacilityJSON");
                var accountJSON = JsonConvert.SerializeObject(account);

			    var intent = new Intent();
			    intent.SetClassName(Activity, typeof (InstallDataScreen));
                intent.PutExtra("AccountJSON", accountJSON);
			    intent.PutExtra("FacilityJSON", facilityJSON);
                // Only Address is set here; later screens fill the remaining TemporaryConnection
                // fields and pass it along.
                intent.PutExtra("TemporaryConnection", JsonConvert.SerializeObject(new Contract.Models.TemporaryConnection { Address = _autoCompleteTextView.Text }));
			    // The keyboard is hidden a second time just before switching fragments. The first
			    // call, before Validate, makes sure an error is shown with the keyboard closed.
			    HideKeyboard();
			    StartFragment(intent);
			}
			catch (AggregateException ex)
			{
				HandleException (ex);
			}
			catch (ArgumentException ex)
			{
				// An ArgumentException thrown after validation is added to the current list and
				// shown through the same HandleException path.
				_exceptions.Add(ex);
				HandleException (new AggregateException(_exceptions));
			}
		}

		public void Validate()
		{
			// A new list on each call, so errors from an earlier tap are not shown again.
			_exceptions = new List<Exception> ();
			// Only an exactly empty string fails; text typed freely without picking a suggestion
			// is accepted.
			if (_autoCompleteTextView.Text == string.Empty)
				_exceptions.Add(new ArgumentException("Argument is invalid.", "AddressEmpty"));
			
			// For example, an empty field gives one exception with ParamName "AddressEmpty". It is
			// thrown as an AggregateException and caught in ContinueClick.
			if(_exceptions.Count != 0)
				throw new AggregateException (_exceptions);
		}

		/// <summary>
		/// Goes through every inner exception. Anything that is not an ArgumentException, or has a
		/// ParamName other than "AddressEmpty", is ignored.
		/// </summary>
		private void HandleException(AggregateException ex)
		{
			var errorIcon = Resources.GetDrawable(Resource.Drawable.OneLineError);

			foreach (var innerException in ex.InnerExceptions) {
				var argumentException = innerException as ArgumentException;
				if (argumentException != null) {
					var param = argumentException.ParamName;
					switch (param) {
						case "AddressEmpty":
							ShowErrorMessage(_autoCompleteTextView, _addressMessageTextView, Resource.String.UIValidation_FieldEmpty, errorIcon);
							break;
					}
			    }
            }
        }
		
		public override void OnStart()
		{
			base.OnStart();
			// Tracking starts each time the fragment becomes visible and stops in OnStop, so every
			// start is paired with a stop.
			AnalyticsAdapter.Tracker.StartTrackPageView(this);
		}

		public override void OnStop()
		{
			base.OnStop();
			AnalyticsAdapter.Tracker.StopTrack(this);
		}
    }
}
