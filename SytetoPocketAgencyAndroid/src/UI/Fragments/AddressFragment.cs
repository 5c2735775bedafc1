/*
 * Base fragment for an address form. It binds the postal code, street, number, complement,
 * district, city and state views, looks up the addresses for a postal code, and uses the results
 * to fill, lock or offer choices for the other fields. OnInjectViews must run first, because every
 * other method reads the view fields it sets. A lookup stores its results in _addresses, which
 * drives the district and street suggestion lists and the cross-checks in ValidationForm.
 * ValidationForm throws ArgumentExceptions named after view ids, and HandleException routes them
 * to HandleInterfaceException to mark each failing field.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;

namespace Syteto.PocketAgency.Android.UI.Fragments
{
    public abstract class AddressFragment : RequestFragment, AdapterView.IOnItemSelectedListener
    {
        /// <summary>
        /// Format for the id name of a field's message view: the field id AddressStreet gives
        /// AddressStreetMessage.
        /// </summary>
        private const string PATTENER_ERROR_MESSAGE_VIEW = "{0}Message";

        // Usado para realizar o findViewById.
        protected View _rootView;

        protected EditText _postalCode;
        protected TextView _postalCodeMessage;
        /// <summary>
        /// Also supplies the postal-code validator that ValidationForm checks the typed code
        /// against.
        /// </summary>
        protected PostalCodeTextWatcher _postalCodeTextWatcher;
        protected AutoCompleteTextView _street;
        protected AutoCompleteTextView _district;
        protected TextView _streetMessage;
        protected TextView _districtMessage;
        protected EditText _number;
        protected EditText _complement;
        protected Spinner _complementSpinner;
        protected EditText _city;
        protected EditText _state;
        protected TextView _stateMessage;
        protected TextView _addressHeadMessage;
        protected Button _button;
        protected AddressSytetoAutoCompleteDistrictAdapter _districtAdapter;
        protected AddressSytetoAutoCompleteStreetAdapter _streetAdapter;

        /// <summary>
        /// Results of the last postal-code lookup. While it is null, ValidationForm skips its
        /// district and street cross-checks.
        /// </summary>
        protected List<AddressDetailed> _addresses;

        protected ProgressBar _postalCodeSearchProgress;
        /// <summary>
        /// Subclasses handle the form button here; OnInjectViews attaches it to the button's Click.
        /// </summary>
        public abstract void Button_Click(object sender, EventArgs e);

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.AddressComponent, null);
        }

        /// <summary>
        /// Finds and wires every view. With openComplement true the free-text complement box is
        /// shown. With false that box is hidden and the spinner is filled with address types
        /// fetched asynchronously, so the spinner stays empty until the fetch returns.
        /// </summary>
        public async void OnInjectViews(View rootView, bool openComplement)
        {
            // Stored first because HandleInterfaceException later finds failing fields in it by
            // id.
            _rootView = rootView;

            base.OnInjectViews(rootView);

            _addressHeadMessage = rootView.FindViewById<TextView>(Resource.Id.AddressHeadMessage);

            _postalCode = rootView.FindViewById<EditText>(Resource.Id.AddressPostalCode);
            _postalCode.TextChanged += EditText_AfterTextChanged;
            _postalCodeMessage = rootView.FindViewById<TextView>(Resource.Id.AddressPostalCodeMessage);
            _postalCodeTextWatcher = new PostalCodeTextWatcher(_postalCode, _postalCodeMessage);
            _postalCode.AddTextChangedListener(_postalCodeTextWatcher);

            _street = rootView.FindViewById<AutoCompleteTextView>(Resource.Id.AddressStreet);
            _streetMessage = rootView.FindViewById<TextView>(Resource.Id.AddressStreetMessage);
            _street.AddTextChangedListener(new FieldTextWatcher(_street, _streetMessage));
            // Suggestions appear after a single typed character.
            _street.Threshold = 1;
            _street.SetHintTextColor(Color.Gray);

            _number = rootView.FindViewById<EditText>(Resource.Id.AddressNumber);
            _number.TextChanged += EditText_AfterTextChanged;

            _complement = rootView.FindViewById<EditText>(Resource.Id.AddressComplement);
            _complementSpinner = rootView.FindViewById<Spinner>(Resource.Id.AddressComplementSpinner);


            _district = rootView.FindViewById<AutoCompleteTextView>(Resource.Id.AddressDistrict);
            _districtMessage = rootView.FindViewById<TextView>(Resource.Id.AddressDistrictMessage);
            _district.AddTextChangedListener(new FieldTextWatcher(_district, _districtMessage));
            _district.Threshold = 1;
            _district.SetHintTextColor(Color.Gray);
            // Any change to the district, typed or set in code, empties the street, so a street
            // cannot stay paired with another district.
            _district.AfterTextChanged += _district_AfterTextChanged;

            _city = rootView.FindViewById<EditText>(Resource.Id.AddressCity);
            _state = rootView.FindViewById<EditText>(Resource.Id.AddressState);
            _stateMessage = rootView.FindViewById<TextView>(Resource.Id.AddressStateMessage);

            ArrayAdapter adapter = ArrayAdapter.CreateFromResource(
             Activity, Resource.Array.federal_states_array, global::Android.Resource.Layout.SimpleSpinnerItem);

            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);

            // Street suggestions start empty; DistrictClick replaces this adapter with the streets
            // of the chosen district.
            _street.Adapter = new AddressSytetoAutoCompleteStreetAdapter(Activity, new List<AddressDetailed>());

            _button = rootView.FindViewById<Button>(Resource.Id.AddressButton);
            _button.Click += Button_Click;

            if (openComplement)
            {
                _complement.Visibility = ViewStates.Visible;
                _complementSpinner.Visibility = ViewStates.Gone;
            }
            else
            {
                _complement.Visibility = ViewStates.Gone;
                _complementSpinner.Visibility = ViewStates.Visible;

                // Awaited only after all wiring is done, so every field is usable while the types
                // load.
                var addressTypes = await ManagerFactory.AddressManager.GetAddressTypes();

                var spinnerArrayAdapter = new ArrayAdapter<string>(Activity, global::Android.Resource.Layout.SimpleSpinnerItem, addressTypes);
                spinnerArrayAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);

                _complementSpinner.Adapter = new NothingSelectedSpinnerAdapter(spinnerArrayAdapter, Resource.Layout.AddressSpinnerItem, Activity);
            }
        }

        /// <summary>
        /// Default path shows the free-text complement and skips the address-type fetch.
        /// </summary>
        public override void OnInjectViews(View rootView)
        {
            OnInjectViews(rootView, true);
        }

        private void City_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Done)
            {
                HideKeyboard();
            }
        }

        /// <summary>
        /// Expects each inner exception to be an ArgumentException whose ParamName is a view id
        /// name, as ValidationForm builds them. Errors are handled in list order.
        /// </summary>
        protected virtual void HandleInterfaceException(AggregateException ex)
        {
            bool firstView = false;
            var errorDrawable = Resources.GetDrawable(Resource.Drawable.error);

            foreach (ArgumentException exArgument in ex.InnerExceptions)
            {
                // A state or postal-code error shows its fixed message and ends the loop, so
                // errors later in the list are not marked.
                if (exArgument.ParamName == "AddressState")
                {
                    ShowErrorMessage(_state, _stateMessage, Resource.String.invalid_address_state, errorDrawable);
                    return;
                }

                if (exArgument.ParamName == "AddressPostalCode")
                {
                    ShowErrorMessage(_postalCode, _postalCodeMessage, Resource.String.address_postal_code, errorDrawable);
                    return;
                }

                // The field and its message view are found by name: ParamName AddressNumber
                // resolves to the AddressNumber and AddressNumberMessage ids in the app package.
                var editText = _rootView.FindViewById<EditText>(Resources.GetIdentifier(exArgument.ParamName, "id", Activity.PackageName));
                var message = _rootView.FindViewById<TextView>(Resources.GetIdentifier(string.Format(PATTENER_ERROR_MESSAGE_VIEW, exArgument.ParamName), "id", Activity.PackageName));

                // The message is shown without the parameter name.
                this.ShowError(editText, message, exArgument.Message.Replace($" (Parameter '{exArgument.ParamName}')", string.Empty), null);

                // Only the first field reached here takes focus, so the cursor lands on the
                // earliest listed error.
                if (!firstView)
                {
                    editText.RequestFocus();
                    firstView = true;
                }
            }

        }

        /// <summary>
        /// Only an AggregateException goes to field marking; every other exception keeps the base
        /// handling.
        /// </summary>
        protected override void HandleException(Exception ex)
        {
            if (ex is AggregateException)
            {
                this.HandleInterfaceException(ex as AggregateException);
            }
            else
            {
                base.HandleException(ex);
            }
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, then throws them together;
        /// returning normally means the form passed.
        /// </summary>
        protected virtual void ValidationForm()
        {
            // While the spinner is in use, the chosen type is copied into the hidden complement
            // box so GetAddressDetailed reads it; with no selection an empty string is copied.
            if (_complement.Visibility == ViewStates.Gone)
            {
                _complement.Text = (_complementSpinner.SelectedItem ?? "").ToString().Trim();
            }

            List<ArgumentException> errors = new List<ArgumentException>();

            if (string.IsNullOrWhiteSpace(_postalCode.Text))
            {
                errors.Add(new ArgumentException(GetString(Resource.String.invalid_field), "AddressPostalCode"));
            }
            else if (!_postalCodeTextWatcher.PostalCodeInstance.IsValid(_postalCode.Text))
            {
                errors.Add(new ArgumentException(GetString(Resource.String.address_postal_code), "AddressPostalCode"));
            }

            if (string.IsNullOrWhiteSpace(_street.Text))
                errors.Add(new ArgumentException(GetString(Resource.String.invalid_field), "AddressStreet"));

            if (string.IsNullOrWhiteSpace(_number.Text))
                errors.Add(new ArgumentException(GetString(Resource.String.invalid_field), "AddressNumber"));

            if (string.IsNullOrWhiteSpace(_district.Text))
                errors.Add(new ArgumentException(GetString(Resource.String.invalid_field), "AddressDistrict"));

            if (string.IsNullOrWhiteSpace(_city.Text))
                errors.Add(new ArgumentException(GetString(Resource.String.invalid_field), "AddressCity"));

            if (string.IsNullOrWhiteSpace(_state.Text))
                errors.Add(new ArgumentException(GetString(Resource.String.invalid_address_state), "AddressState"));


            // Once a lookup has run, district and street must match its results. For results
            // (Centro, Rua A) and (Norte, Rua B), district Centro with street Rua B passes the
            // district check and fails the street one. An empty result list fails both, and an
            // empty district is reported twice.
            if (_addresses != null)
            {
                if (!_addresses.Any(a => a.Neighborhood == _district.Text))
                    errors.Add(new ArgumentException(GetString(Resource.String.invalid_neighborhood), "AddressDistrict"));

                if (!_addresses.Any(a => a.Street == _street.Text && a.Neighborhood == _district.Text))
                    errors.Add(new ArgumentException(GetString(Resource.String.invalid_street_name), "AddressStreet"));
            }

            // The parameter names match view ids, which HandleInterfaceException uses to find the
            // field to mark.
            if (errors.Any())
                throw new AggregateException(errors.ToArray());
        }

        /// <summary>
        /// Runs on every TextChanged of the postal code and number boxes and passes the edited view
        /// on to AfterTextChanged.
        /// </summary>
        protected virtual void EditText_AfterTextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            var editText = sender as EditText;
            this.AfterTextChanged(editText);
        }

        /// <summary>
        /// Short form: the district goes into Street2, and number and complement are left out.
        /// </summary>
        protected virtual Address GetAddress()
        {
            return new Address
            {
                City = _city.Text,
                State = _state.Text,
                Street1 = _street.Text,
                Street2 = _district.Text,
                Zipcode = _postalCode.Text
            };
        }

        /// <summary>
        /// Full form read straight from the fields; Complement falls back to empty when the box
        /// holds no text.
        /// </summary>
        protected virtual AddressDetailed GetAddressDetailed()
        {
            return new AddressDetailed
            {
                City = _city.Text,
                Complement = _complement.Text ?? string.Empty,
                State = _state.Text,
                Street = _street.Text,
                Neighborhood = _district.Text,
                Number = _number.Text,
                Zipcode = _postalCode.Text
            };
        }

        public void OnNothingSelected(AdapterView parent)
        {
        }

        /// <summary>
        /// Picking an item hides the state error message.
        /// </summary>
        void AdapterView.IOnItemSelectedListener.OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            _stateMessage.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Looks up the typed postal code and fills the form from the results. No results clears
        /// and locks every other field. One result fills city, state, district and street. Several
        /// fill city and state and let the user pick the district from a list. An
        /// AggregateException reaching this method marks the failing fields.
        /// </summary>
        public async void FillAddressFieldsByZipCode(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            try
            {
                ArrayAdapter adapter = ArrayAdapter.CreateFromResource(
                  Activity, Resource.Array.federal_states_array, global::Android.Resource.Layout.SimpleSpinnerItem);

                adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);

                var editText = sender as EditText;

                // Espera pelo resultado do CEP
                await MakeRequestAsync(async () =>
                {
                    // Kept in the field so validation and the district and street lists work from
                    // the same results.
                    _addresses = await GetAddressByZipcode(editText.Text);
                });

                if (_addresses.Count() != 0)
                {
                    // City and state are taken from the first result only, also when several
                    // results come back.
                    var firstAddress = _addresses.First();

                    _city.Text = firstAddress.City;
                    _city.SetTextColor(Color.Black);

                    _state.Text = firstAddress.State;
                    _state.SetTextColor(Color.Black);

                    _number.Enabled = true;
                    _complement.Enabled = true;
                    _complementSpinner.Enabled = true;

                    // Somente um resultado
                    if (_addresses.Count() == 1)
                    {
                        // Both start enabled; each is locked again below only when the result
                        // supplies its value, leaving a blank one for the user to type.
                        _district.Enabled = true;
                        _street.Enabled = true;

                        if (!string.IsNullOrEmpty(firstAddress.Neighborhood))
                        {
                            // The district is written before the street because changing the
                            // district empties the street through _district_AfterTextChanged; the
                            // reverse order would wipe the street just filled.
                            _district.Text = firstAddress.Neighborhood;
                            _district.Enabled = false;
                            _district.SetTextColor(Color.Black);
                        }
                        else
                        {
                            _district.RequestFocus();
                        }

                        if (!string.IsNullOrEmpty(firstAddress.Street))
                        {
                            _street.Text = firstAddress.Street;
                            _street.Enabled = false;
                            _street.SetTextColor(Color.Black);

                            // Focus moves to the number whenever the street is known, even if the
                            // district was left blank and took focus above.
                            _number.RequestFocus();
                        }
                        else
                        {
                            _street.RequestFocus();
                        }
                    }
                    else
                    {
                        // Only the district is enabled here; DistrictClick enables the street once
                        // a district is chosen.
                        _district.Enabled = true;

                        _districtAdapter = new AddressSytetoAutoCompleteDistrictAdapter(Activity, _addresses);

                        _district.Adapter = _districtAdapter;
                        // Removed first so a later lookup with several results leaves one
                        // handler, and DistrictClick runs once per click.
                        _district.ItemClick -= DistrictClick;
                        _district.ItemClick += DistrictClick;
                    }
                }
                else
                {
                    // No results: every field but the postal code is emptied and disabled until a
                    // lookup returns addresses.
                    ClearAllFieldsButZipCode();
                    LockAllFieldsButZipCode();
                }
            }
            catch (AggregateException exAggregate)
            {
                HandleInterfaceException(exAggregate);
            }
        }

        private void _district_AfterTextChanged(object sender, AfterTextChangedEventArgs args)
        {
            _street.Text = string.Empty;    
        }

        /// <summary>
        /// Handles a district pick: fills the district and gives the street box only that
        /// district's streets.
        /// </summary>
        private void DistrictClick(object sender, global::Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // DismissDropDown is posted to the UI thread rather than run in place.
            Activity.RunOnUiThread(() => { _district.DismissDropDown(); });

            _street.RequestFocus();

            var element = _districtAdapter[e.Position];
            // Streets of the chosen district, one per name, sorted: (Centro, Rua B), (Centro, Rua
            // A), (Centro, Rua B) gives Rua A, Rua B.
            var selectedAddresses = _addresses.Where(a => a.Neighborhood == element.Neighborhood).ToList()
                .GroupBy(a => a.Street).Select(a => a.First()).OrderBy(a => a.Street).ToList();

            // Setting the text empties the street through _district_AfterTextChanged, so a street
            // from an earlier district does not remain.
            _district.Text = element.Neighborhood;
            _district.SetSelection(_district.Text.Length);
            _street.Enabled = true;

            _streetAdapter = new AddressSytetoAutoCompleteStreetAdapter(Activity, selectedAddresses);

            _street.Adapter = _streetAdapter;
            // Removed first so each district pick leaves one handler.
            _street.ItemClick -= StreetClick;
            _street.ItemClick += StreetClick;
        }

        /// <summary>
        /// Fills the street from the narrowed list built in DistrictClick and moves the cursor on
        /// to the number.
        /// </summary>
        private void StreetClick(object sender, global::Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            Activity.RunOnUiThread(() => { _street.DismissDropDown(); });

            var element = _streetAdapter[e.Position];

            _street.Text = element.Street;
            _street.SetSelection(_street.Text.Length);
            _number.RequestFocus();
        }

        /// <summary>
        /// Paired with ClearAllFieldsButZipCode when a lookup finds nothing; only the postal code
        /// stays editable.
        /// </summary>
        protected void LockAllFieldsButZipCode()
        {
            _state.Enabled = false;
            _city.Enabled = false;
            _complement.Enabled = false;
            _district.Enabled = false;
            _street.Enabled = false;
            _number.Enabled = false;
            _complementSpinner.Enabled = false;
        }

        protected void ClearAllFieldsButZipCode()
        {
            _state.Text = string.Empty;
            _city.Text = string.Empty;
            _complement.Text = string.Empty;
            _district.Text = string.Empty;
            _street.Text = string.Empty;
            _number.Text = string.Empty;

            // Resets the complement spinner to its first row.
            _complementSpinner.SetSelection(0);
        }

        /// <summary>
        /// Returns the manager's list as given; FillAddressFieldsByZipCode reads its count
        /// directly.
        /// </summary>
        private async Task<List<AddressDetailed>> GetAddressByZipcode(string zipcode)
        {
            return await ManagerFactory.AddressManager.GetAddressByPostalCode(zipcode);
        }

    }
}
