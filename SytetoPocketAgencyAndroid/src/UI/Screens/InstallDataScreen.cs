/*
 * Collects the geographic reference, install type and install class for a temporary connection,
 * then passes the updated connection on to the technical information screen. The connection
 * arrives as JSON in the fragment arguments, is deserialized when the layout is inflated, and its
 * address is shown once the views are injected. Both spinners share this fragment as their
 * selection listener, which hides a field's error message once a choice is made. On continue,
 * Validate checks both spinners and throws keyed ArgumentExceptions that HandleException maps to
 * per-field warnings. Fields are copied into the connection only when that check passes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Models;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Adapters;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/TemporaryConnection", Icon = "@drawable/actionbartemporaryconnection")]
    public class InstallDataScreen : RequestFragment, AdapterView.IOnItemSelectedListener
    {
        private TextView _addressNoticeTextView;
        private EditText _geographicReferenceEditText;
        private Spinner _installTypeSpinner;
        private Spinner _installClassSpinner;

        private TextView _geographicReferenceMessageTextView;
        private TextView _installTypeMessageTextView;
        private TextView _installClassMessageTextView;

        private Button _continueButton;

        /// <summary>
        /// Holds the list built by the latest Validate call. The ArgumentException handler in
        /// ContinueClick appends to it, so it is only filled once Validate has run.
        /// </summary>
        private IList<Exception> _exceptions;

        /// <summary>
        /// Deserialized from the arguments in OnInflateLayout, then updated in ContinueClick before
        /// it is serialized again for the next screen.
        /// </summary>
        private TemporaryConnection _temporaryConnection;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.IsAnalyticRegister = true;

            View view = inflater.Inflate(Resource.Layout.installdata, null);

            // OnInjectViews reads Address from this object, so it must be set here before the
            // views are injected.
            _temporaryConnection = JsonConvert.DeserializeObject<TemporaryConnection>(Arguments.GetString("TemporaryConnection"));

            return view;
        }

        public override void OnInjectViews(View rootView)
        {
            base.OnInjectViews(rootView);

            _addressNoticeTextView = rootView.FindViewById<TextView>(Resource.Id.installdata_addressNoticeLabel);
            var AddressTextView = rootView.FindViewById<TextView>(Resource.Id.newfacilityunitcheckaddress_changeAddress_addressTextView);
            
            AddressTextView.Text = _temporaryConnection.Address;
            
            _geographicReferenceEditText = rootView.FindViewById<EditText>(Resource.Id.installdata_geographicRefAddress);
            _installTypeSpinner = rootView.FindViewById<Spinner>(Resource.Id.installdata_installType);
            _installClassSpinner = rootView.FindViewById<Spinner>(Resource.Id.installdata_installClass);

            _geographicReferenceMessageTextView = rootView.FindViewById<TextView>(Resource.Id.registerdata_geographicRefAddress_message);
            _installTypeMessageTextView = rootView.FindViewById<TextView>(Resource.Id.installdata_installType_message);
            _installClassMessageTextView = rootView.FindViewById<TextView>(Resource.Id.installdata_installClass_message);


            var installTypeAdapter = ArrayAdapter.CreateFromResource(
                    Activity, Resource.Array.installType, global::Android.Resource.Layout.SimpleSpinnerItem);

            installTypeAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            // Each spinner's array adapter is wrapped in a NothingSelectedSpinnerAdapter with its
            // own placeholder layout; the type and class spinners use different layouts.
            _installTypeSpinner.Adapter = new NothingSelectedSpinnerAdapter(
                installTypeAdapter,Resource.Layout.spinnernothingselected,
                this.Activity);
            
            // The same listener serves both spinners, and OnItemSelected tells them apart by the
            // parent view's id.
            _installTypeSpinner.OnItemSelectedListener = this;

            var installClassAdapter = ArrayAdapter.CreateFromResource(
                    Activity, Resource.Array.installClass, global::Android.Resource.Layout.SimpleSpinnerItem);

            installClassAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            _installClassSpinner.Adapter = new NothingSelectedSpinnerAdapter(
                installClassAdapter, Resource.Layout.spinnerclassnothingselected,
                this.Activity);

            _installClassSpinner.OnItemSelectedListener = this;

            _geographicReferenceEditText.EditorAction += GeographicReference_EditorAction;

            // The continue button is looked up under the common_backBtn id.
            _continueButton = rootView.FindViewById<Button>(Resource.Id.common_backBtn);
            _continueButton.Click += ContinueClick;
        }

        /// <summary>
        /// Pressing the keyboard's Next action in the reference field only hides the keyboard. No
        /// validation or navigation happens here.
        /// </summary>
        private void GeographicReference_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Next)
            {
                this.HideKeyboard();
            }
        }

        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            // Only the spinner that changed has its error message hidden. A selection reported for
            // any other view id is ignored.
            switch (parent.Id)
            {
                case Resource.Id.installdata_installType:
                    this._installTypeMessageTextView.Visibility = ViewStates.Gone;
                    break;
                case Resource.Id.installdata_installClass:
                    this._installClassMessageTextView.Visibility = ViewStates.Gone;
                    break;
            }
        }


        public override void OnResume()
        {
            base.OnResume();
        }

        private void ContinueClick(object sender, EventArgs e)
        {
            try
            {
                this.HideKeyboard();
                // Validate throws before any field is written, so _temporaryConnection stays
                // unchanged while input is invalid.
                this.Validate();

                var facilityJSON = Arguments.GetString("FacilityJSON");
                var accountJSON = Arguments.GetString("AccountJSON");

                // The reference is taken as typed, including an empty string, because Validate
                // does not check it.
                _temporaryConnection.Reference =  _geographicReferenceEditText.Text;
                _temporaryConnection.InstallType = _installTypeSpinner.SelectedItem.ToString();
                _temporaryConnection.InstallClass = _installClassSpinner.SelectedItem.ToString();

                // AccountJSON and FacilityJSON are forwarded unchanged; only TemporaryConnection
                // carries this screen's edits.
                Intent intent = new Intent();
                intent.SetClassName(this.Activity, typeof(TechnicalInformationScreen));
                intent.PutExtra("AccountJSON", accountJSON);
                intent.PutExtra("FacilityJSON", facilityJSON);
                intent.PutExtra("TemporaryConnection", JsonConvert.SerializeObject(_temporaryConnection));

                this.HideKeyboard();
                this.StartFragment(intent);

            }
            catch (AggregateException ex)
            {
                // Validation failures land here, and each keyed ArgumentException inside becomes a
                // warning on its field.
                this.HandleException(ex);
            }
            catch (ArgumentException ex)
            {
                // Any other ArgumentException is added to the list from this click's Validate call
                // and reported the same way. Unless its ParamName is TypeEmpty or ClassEmpty, it
                // matches no field and shows no message.
                _exceptions.Add(ex);

                this.HandleException(new AggregateException(_exceptions));
            }
        }

        /// <summary>
        /// valida os campos da tela
        /// </summary>
        public void Validate()
        {
            // A fresh list is created on each call, so errors from earlier clicks do not pile up.
            _exceptions = new List<Exception>();

            // Both checks run before anything is thrown, so an empty type and an empty class are
            // reported together. The ParamName strings are the keys that HandleException matches.
            if (_installTypeSpinner.SelectedItem == null)
                _exceptions.Add(new ArgumentException("Argument is invalid.", "TypeEmpty"));

            if (_installClassSpinner.SelectedItem == null)
                _exceptions.Add(new ArgumentException("Argument is invalid.", "ClassEmpty"));

            if (_exceptions.Count > 0)
                throw new AggregateException(_exceptions);
        }

        /// <summary>
        /// trata as mensagens das exceptions levantadas na validação e exibe na tela
        /// </summary>
        private void HandleException(AggregateException ex)
        {
            // The same warning icon is used for every message.
            var drawable = Resources.GetDrawable(Resource.Drawable.warning_16x16);

            foreach (var exception in ex.InnerExceptions)
            {
                var exArg = exception as ArgumentException;
                if (exArg != null)
                {
                    // Only TypeEmpty and ClassEmpty have a target; other names and
                    // non-ArgumentException entries are skipped. Null is passed in place of an
                    // input view, so only the message view is addressed.
                    switch (exArg.ParamName)
                    {
                        case "TypeEmpty":
                            this.ShowErrorMessage(null,
                                this._installTypeMessageTextView, Resource.String.CommonArgumentEmpty, drawable);
                            break;
                        case "ClassEmpty":
                            this.ShowErrorMessage(null,
                                this._installClassMessageTextView, Resource.String.CommonArgumentEmpty, drawable);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing a selection leaves any shown error message as it is.
        /// </summary>
        public void OnNothingSelected(AdapterView parent)
        {
        }
    }
}
