/*
 * Adds disconnector capacity and equipment to the TemporaryConnection received from the previous
 * step, then forwards it to DatesScreen with the account and facility JSON. Continue runs Validate
 * first. Validate gathers ArgumentExceptions in _exceptions and throws them together as an
 * AggregateException. HandleException maps each ParamName to a message on the capacity field. Only
 * the capacity is checked; both fields are wired to their message views in OnInjectViews.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Models;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Fragment = Syteto.PocketAgency.Android.UI.Fragments.FragmentAttribute;
using Request = Syteto.PocketAgency.Android.UI.Fragments.RequestAttribute;
using RequestFragment = Syteto.PocketAgency.Android.UI.Fragments.RequestFragment;

namespace Syteto.PocketAgency.Android.UI.Screens
{
	/// <summary>
	/// Temporary-connection step that adds disconnector capacity and equipment to the
	/// TemporaryConnection and passes it to DatesScreen.
	/// </summary>
	[Fragment(Label = "@string/TemporaryConnection", Icon="@drawable/actionbartemporaryconnection")]
    public class TechnicalInformationScreen : RequestFragment
    {
		/// <summary>
		/// Its text must parse to a nonzero int for Validate to pass.
		/// </summary>
		EditText _disconnectorCapacity;
		EditText _equipments;
		TextView _disconnectorCapacityMessageTextView;
		TextView _equipmentsMessageTextView;
		Button _continueButton;
		/// <summary>
		/// Replaced by each Validate call. The ArgumentException handler in ContinueClick appends
		/// to it.
		/// </summary>
		IList<Exception> _exceptions;

		public override View OnInflateLayout (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			IsAnalyticRegister = true;
            return inflater.Inflate (Resource.Layout.TechnicalInformationScreen, null);
		}

		public override void OnInjectViews (View rootView)
		{
			base.OnInjectViews (rootView);
            _disconnectorCapacity = rootView.FindViewById <EditText> (Resource.Id.TechnicalInformation_DisconnectorCapacity);
            _equipments = rootView.FindViewById <EditText>(Resource.Id.TechnicalInformation_Equipments);
            _disconnectorCapacityMessageTextView = rootView.FindViewById<TextView>(Resource.Id.DisconnectorCapacityMessage);
            _equipmentsMessageTextView = rootView.FindViewById<TextView>(Resource.Id.EquipmentsMessage);

			_continueButton = rootView.FindViewById<Button>(Resource.Id.TechnicalInformation_ContinueButton);
			
            // Each field gets its own watcher, paired with its own message view.
            _disconnectorCapacity.AddTextChangedListener(new FieldTextWatcher(_disconnectorCapacity, _disconnectorCapacityMessageTextView));
            _equipments.AddTextChangedListener(new FieldTextWatcher(_equipments, _equipmentsMessageTextView));
			_continueButton.Click += ContinueClick;

			Activity.Window.SetSoftInputMode(SoftInput.StateHidden);
		}

		/// <summary>
		/// An invalid capacity throws before any argument is read, so DatesScreen is never started
		/// with a bad value.
		/// </summary>
		void ContinueClick(object sender, EventArgs e)
		{
			try
			{
				HideKeyboard();
				Validate();

				var facilityJSON = Arguments.GetString("FacilityJSON");
				// The account JSON is passed on as the received string, unlike
				// AddressSearchScreen, which rebuilds it with GetAccountFromArgument.
				var accountJSON = Arguments.GetString("AccountJSON");
				// The TemporaryConnection built by the previous screen is deserialized, extended
				// and re-serialized, so fields set earlier, such as Address, are carried forward.
				var temporaryConnection = JsonConvert.DeserializeObject<TemporaryConnection>(Arguments.GetString("TemporaryConnection"));

				// Equipment is stored as typed and never validated, so it may be empty.
				temporaryConnection.Equipments = _equipments.Text;
				// The raw text is stored, not the parsed number. For example, "032" passes
				// Validate as 32 but is sent as "032".
				temporaryConnection.DisconectorCapacity = _disconnectorCapacity.Text;

				var intent = new Intent();
				intent.SetClassName (Activity, typeof(DatesScreen));
				intent.PutExtra("AccountJSON", accountJSON);
				intent.PutExtra("FacilityJSON", facilityJSON);
				// DatesScreen receives the connection with Address, Equipments and
				// DisconectorCapacity set.
				intent.PutExtra("TemporaryConnection", JsonConvert.SerializeObject(temporaryConnection));
				// The keyboard is hidden again right before switching fragments.
				HideKeyboard();
				StartFragment(intent);
			}
			catch (AggregateException ex)
			{
				HandleException (ex);
			}
			catch(ArgumentException ex)
			{
				// A lone ArgumentException is added to the latest list and shown through the same
				// HandleException path as validation errors.
				_exceptions.Add(ex);
				HandleException (new AggregateException(_exceptions));
			}
		}

		/// <summary>
		/// Only the two capacity ParamNames produce a message, and both target the capacity field.
		/// Other exceptions are skipped.
		/// </summary>
		private void HandleException(AggregateException ex)
		{
			var errorIcon = Resources.GetDrawable(Resource.Drawable.OneLineError);

            foreach (var innerException in ex.InnerExceptions)
            {
                var argumentException = innerException as ArgumentException;
                if (argumentException != null)
                {
					var param = argumentException.ParamName;
					switch (param) {
						case "DisconnectorCapacityInvalid":
							// Used for text that does not parse or parses to zero.
							ShowErrorMessage(_disconnectorCapacity, _disconnectorCapacityMessageTextView, Resource.String.InvalidDisconnectorCapacity, errorIcon);
							break;
						case "DisconnectorCapacityEmpty":
							ShowErrorMessage(_disconnectorCapacity, _disconnectorCapacityMessageTextView, Resource.String.UIValidation_FieldEmpty, errorIcon);
							break;
					}
			    }
			}         
		}

        /// <summary>
        /// Empty capacity and zero capacity are separate messages; a number too large for an int
        /// is invalid as well.
        /// </summary>
        public void Validate()
		{
			// Replaced per call, so only this tap's errors reach HandleException.
			_exceptions = new List<Exception> ();
			int capacity;
			// Traces: "" gives Empty. "abc" fails TryParse and gives Invalid. "0" parses to zero
			// and gives Invalid. "3000000000" overflows int and gives Invalid. "-5" and " 5 "
			// parse to nonzero values and pass.
			if (_disconnectorCapacity.Text == string.Empty)
				_exceptions.Add(new ArgumentException("Argument is invalid.", "DisconnectorCapacityEmpty"));
            else if (!Int32.TryParse(_disconnectorCapacity.Text, out capacity) || capacity == 0)
				_exceptions.Add(new ArgumentException("Argument is invalid.", "DisconnectorCapacityInvalid"));

			// Only the capacity can add an error, so at most one exception is thrown.
			if (_exceptions.Count != 0)
				throw new AggregateException (_exceptions);
		}
	}
}
