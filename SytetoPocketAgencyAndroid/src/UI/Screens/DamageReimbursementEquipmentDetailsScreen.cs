/*
 * Collects the equipment type, brand, model and usage time for a damage reimbursement request,
 * then moves on to IncidentDataScreen. Inflation looks up the views, attaches a FieldTextWatcher
 * to each field and starts loading the equipment list into the autocomplete adapter. On continue,
 * Validate checks all four fields and throws one AggregateException whose ArgumentException
 * ParamNames name the empty fields. HandleException turns those names into per-field error
 * messages. On success, an Intent carries the account, facility, matched equipment and typed text
 * as extras and is opened through StartFragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Adapters;
using Android.Text;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/DamageReimbursement",
                   Icon = "@drawable/ActionBarReimbursement")]
    public class DamageReimbursementEquipmentDetailsScreen : RequestFragment
    {
        protected AutoCompleteTextView _equipmentAutoCompleteTextView;
        protected EditText _equipmentBrandlEditText;
        protected EditText _equipmentModelEditText;
        protected EditText _equipmentUsageTimeEditText;
        TextView _equipmentMessageTextView;
        TextView _equipmentModelMessageTextView;
        TextView _equipmentBrandMessageTextView;
        TextView _equipmentUsageTimeMessageTextView;
        protected Button _continueButton;
        protected EquipmentListAdapter _adapter;
        protected SimulatorScreen _screen;
        protected IList<Equipment> equipmentList;
        protected Equipment selectedEquipment;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
          View view = inflater.Inflate(Resource.Layout.DamageReimbursementEquipmentDetails, null);

          // Views are wired here, right after inflation, so every field and the button exist
          // before the view is returned.
          AfterViews(view);

          return view;
        }

        private void AfterViews(View view)
        {
          _equipmentMessageTextView = view.FindViewById<TextView>(Resource.Id.equipmentMessageTextView);
          _equipmentModelMessageTextView = view.FindViewById<TextView>(Resource.Id.equipmentModelMessageTextView);
          _equipmentUsageTimeMessageTextView = view.FindViewById<TextView>(Resource.Id.equipmentUsageTimeMessageTextView);
          _equipmentBrandMessageTextView = view.FindViewById<TextView>(Resource.Id.equipmentBrandMessageTextView);

          _equipmentAutoCompleteTextView = view.FindViewById<AutoCompleteTextView>(Resource.Id.equipmentAutoCompleteTextView);
          _equipmentAutoCompleteTextView.AddTextChangedListener(new FieldTextWatcher(_equipmentAutoCompleteTextView, _equipmentMessageTextView));
          // Suggestions appear as soon as one character has been typed.
          _equipmentAutoCompleteTextView.Threshold = 1;
          _equipmentAutoCompleteTextView.SetHintTextColor(Color.Gray);

          _equipmentBrandlEditText = view.FindViewById<EditText>(Resource.Id.equipmentBrandlEditText);
          _equipmentModelEditText = view.FindViewById<EditText>(Resource.Id.equipmentModelEditText);
          _equipmentUsageTimeEditText = view.FindViewById<EditText>(Resource.Id.equipmentUsageTimeEditText);

          _equipmentAutoCompleteTextView.AddTextChangedListener(new FieldTextWatcher(_equipmentAutoCompleteTextView, _equipmentMessageTextView));
          _equipmentBrandlEditText.AddTextChangedListener(new FieldTextWatcher(_equipmentBrandlEditText, _equipmentBrandMessageTextView));
          _equipmentModelEditText.AddTextChangedListener(new FieldTextWatcher(_equipmentModelEditText, _equipmentModelMessageTextView));
          _equipmentUsageTimeEditText.AddTextChangedListener(new FieldTextWatcher(_equipmentUsageTimeEditText, _equipmentUsageTimeMessageTextView));
          
          InitAdapter();

          _continueButton = view.FindViewById<Button>(Resource.Id.continueButton);
          _continueButton.Click += ContinueButtonClick;
        }

        /// <summary>
        /// Runs as async void, so inflation does not wait for it. Until the list arrives,
        /// equipmentList is null, the field offers no suggestions and continue does nothing.
        /// </summary>
        async void InitAdapter()
        {
          equipmentList = await ManagerFactory.MaintenanceManager.GetEquipments();

          // The loaded list is copied into a new List for the adapter, while equipmentList keeps
          // the original for the match on continue.
          _adapter = new EquipmentListAdapter(Activity, equipmentList.ToList());

          _equipmentAutoCompleteTextView.Adapter = _adapter;
        }

        void ContinueButtonClick(object sender, EventArgs e)
        {
          try
          {
            // Validate runs before any argument is read, so an empty field stops the tap before an
            // Intent is built.
            HideKeyboard();
            Validate();

            Account account = GetAccountFromArgument();
            string facilityJson = Arguments.GetString("FacilityJSON");

            Intent intent = new Intent();
            // The account is serialized again from the argument, while the facility is forwarded
            // as the same JSON string it arrived as.
            intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(account));
            intent.PutExtra("FacilityJSON", facilityJson);

            // Exact, case-sensitive match of the typed text against each equipment Type. Free text
            // that is not in the list yields null. Until the list has arrived the tap does nothing.
            if (equipmentList == null)
              return;
            selectedEquipment = equipmentList.FirstOrDefault(u => u.Type == _equipmentAutoCompleteTextView.Text);

            // Defaults to the model text alone, and is changed below only when no listed type
            // matches.
            var text = _equipmentModelEditText.Text;

            //Tratamento para quando selecionar o equipamento 'Outros'. Nesse caso, neenhum equipamento será encontrado (a linha acima irá retornar null).
            //Então, deve-se buscar o equipamento chamado 'Outros' para utilizar o codigo dele.
            if (selectedEquipment == null)
            {
              // If the list has no "Outros" entry either, selectedEquipment stays null, and
              // Json.NET serializes it as the text null.
              selectedEquipment = equipmentList.FirstOrDefault(u => u.Type == "Outros");

              // The typed equipment name is prefixed to the model, so typing Freezer with model X1
              // sends "Freezer - X1".
              text = string.Format("{0} - {1}", _equipmentAutoCompleteTextView.Text, text);
            }

            intent.PutExtra("EquipmentJSON", JsonConvert.SerializeObject(selectedEquipment));
            intent.PutExtra("EquipmentBrand ", _equipmentBrandlEditText.Text);
            intent.PutExtra("EquipmentModel", text);
            intent.PutExtra("EquipmentUsageTime", _equipmentUsageTimeEditText.Text);

            // The target screen is IncidentDataScreen, and StartFragment opens it with the extras
            // built above.
            intent.SetClassName(Activity, typeof(IncidentDataScreen));

            StartFragment(intent);
          }
          catch (AggregateException ex)
          {
            // Only the AggregateException from Validate is caught here, and any other exception
            // leaves the handler.
            HandleException(ex);
          }
        }

        public void Validate()
        {
          var aggregate = new System.Collections.Generic.List<Exception>();

          // Only an exactly empty field is rejected, so a field holding only spaces passes.
          if (_equipmentAutoCompleteTextView.Text == string.Empty)
            aggregate.Add(new ArgumentException("Argument is invalid.", "EquipmentEmpty"));

          if (_equipmentBrandlEditText.Text == string.Empty)
            aggregate.Add(new ArgumentException("Argument is invalid.", "EquipmentBrandEmpty"));

          if (_equipmentModelEditText.Text == string.Empty)
            aggregate.Add(new ArgumentException("Argument is invalid.", "EquipmentModelEmpty"));

          if (_equipmentUsageTimeEditText.Text == string.Empty)
            aggregate.Add(new ArgumentException("Argument is invalid.", "EquipmentUsageTimeEmpty"));

          // All four checks run before throwing, so every empty field is reported in a single
          // pass.
          if (aggregate.Count > 0)
            throw new AggregateException(aggregate);
        }

        private void HandleException(AggregateException ex)
        {
          // One drawable is loaded and reused for every error shown in this pass.
          Drawable errorIcon = Resources.GetDrawable(Resource.Drawable.AttentionFilled);

          foreach (Exception e in ex.InnerExceptions)
          {
            var argumentException = e as ArgumentException;

            // Inner exceptions that are not ArgumentException, or whose ParamName matches no case,
            // are skipped.
            if (argumentException != null)
              switch (argumentException.ParamName)
              {
                // The four cases use the same message resource and differ only in which field and
                // message view get the error.
                case "EquipmentEmpty":
                  ShowErrorMessage(_equipmentAutoCompleteTextView, _equipmentMessageTextView, Resource.String.DamageReimbursement_EquipmentInvalid, errorIcon);
                  break;
                case "EquipmentBrandEmpty":
                  ShowErrorMessage(_equipmentBrandlEditText, _equipmentBrandMessageTextView, Resource.String.DamageReimbursement_EquipmentInvalid, errorIcon);
                  break;
                case "EquipmentModelEmpty":
                  ShowErrorMessage(_equipmentModelEditText, _equipmentModelMessageTextView, Resource.String.DamageReimbursement_EquipmentInvalid, errorIcon);
                  break;
                case "EquipmentUsageTimeEmpty":
                  ShowErrorMessage(_equipmentUsageTimeEditText, _equipmentUsageTimeMessageTextView, Resource.String.DamageReimbursement_EquipmentInvalid, errorIcon);
                  break;
              }
          }
        }

        #region Google Analytics

        public override void OnStart()
        {
            base.OnStart();
            // Page tracking starts each time the screen becomes visible, and the StopTrack call in
            // OnStop ends it.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        #endregion
    }
}
