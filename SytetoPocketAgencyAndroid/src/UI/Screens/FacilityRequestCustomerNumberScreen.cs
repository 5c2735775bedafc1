/*
 * Collects a customer number and an installation number and asks the owning facility request
 * screen to look the facility up by them. OnInjectViews binds the fields and attaches a text
 * watcher to each one together with its message view. It also hooks the request button and the two
 * coach mark areas, which open help activities with a fade. The request click runs between
 * OnBeforeRequest and OnAfterRequest and maps validation errors from the owning screen back onto
 * the matching field. The owning screen is held in _screen, which OnCreate fills before any click
 * can happen.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;

using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/FacilityRequestByCustomerNumber", Icon = "@drawable/ActionBarAttendance")]
    public class FacilityRequestCustomerNumberScreen : RequestFragment
    {
        #region Fields
        private EditText _customerNumberEditText;

        private EditText _installationNumberEditText;
        
        private Button _facilityRequestButton;
        
        /// <summary>
        /// Message view paired with the installation field; both its watcher and the error display
        /// in HandleError receive it.
        /// </summary>
        private TextView _installationNumberMessage;

        private TextView _customerNumberMessage;

        private LinearLayout _customerNumberCoachMarkLayout;
        private LinearLayout _installationNumberCoachMarkLayout;

        /// <summary>
        /// Screen that performs the lookup; set by the constructor or, when that was not used,
        /// taken from the host activity in OnCreate.
        /// </summary>
        private FacilityRequestScreen _screen;
        #endregion

        #region Constructors
        /// <summary>
        /// The owning screen is taken through the constructor; a fragment that the system rebuilds
        /// takes the activity it is in.
        /// </summary>
        public FacilityRequestCustomerNumberScreen(FacilityRequestScreen screen)
        {
            _screen = screen;
        }

        public FacilityRequestCustomerNumberScreen()
        {
        }
        #endregion

        #region Methods
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A fragment built with the parameterless constructor has no screen yet, so the host
            // activity is cast to FacilityRequestScreen; hosting this fragment in any other
            // activity makes the cast throw.
            _screen = _screen ?? (FacilityRequestScreen)Activity;
        }

        public override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        public override void OnInjectViews(View view)
        {
			base.OnInjectViews (view);

            this._installationNumberMessage = view.FindViewById<TextView>(Resource.Id.installationNumberMessage);
            
            this._installationNumberEditText = view.FindViewById<EditText>(Resource.Id.installationNumberEditText);            
            
            // Each watcher gets both the field and its message view, tying the message to the
            // field it belongs to.
            _installationNumberEditText.AddTextChangedListener(new FieldTextWatcher(_installationNumberEditText, _installationNumberMessage));

            this._facilityRequestButton = view.FindViewById<Button>(Resource.Id.facilityRequestButton);
            this._facilityRequestButton.Click += RequestFacilityClick;

            this._customerNumberMessage = view.FindViewById<TextView>(Resource.Id.customerNumberMessage);

            this._customerNumberEditText = view.FindViewById<EditText>(Resource.Id.customerNumberEditText);
            _customerNumberEditText.AddTextChangedListener(new FieldTextWatcher(_customerNumberEditText, _customerNumberMessage));

            _customerNumberCoachMarkLayout = view.FindViewById<LinearLayout>(Resource.Id.customerCoachMarkLayout);
            _customerNumberCoachMarkLayout.Click += CustomerNumberCoachMarkClick;
            
            _installationNumberCoachMarkLayout = view.FindViewById<LinearLayout>(Resource.Id.installationCoachMarkLayout);
            _installationNumberCoachMarkLayout.Click += InstallationNumberCoachMarkClick;

            // StateHidden keeps the soft keyboard from opening on its own when the screen appears.
            this.Activity.Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        void CustomerNumberCoachMarkClick (object sender, EventArgs e)
        {
            StartCustomerNumberCoachMarkScreen();
        }

        void InstallationNumberCoachMarkClick (object sender, EventArgs e)
        {
            StartInstallationNumberCoachMarkScreen();
        }
        
        private void StartCustomerNumberCoachMarkScreen()
        {
            var intent = new Intent();
            intent.SetClass(this.Activity, typeof(CustomerNumberCoachMarkActivity));

            StartActivity(intent);
            // Called right after StartActivity so the fade replaces the default transition into
            // the coach mark activity.
            Activity.OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
        }

        private void StartInstallationNumberCoachMarkScreen()
        {
            var intent = new Intent();
            intent.SetClass(this.Activity, typeof(InstallationNumberCoachMarkActivity));

            StartActivity(intent);
            Activity.OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
        }

        /// <summary>
        /// async void because it is an event handler; validation errors come as an
        /// AggregateException, and a service failure (no connection, server error) gets the base
        /// request alert.
        /// </summary>
        async void RequestFacilityClick(object sender, EventArgs e)
        {
            try
            {             
                // OnBeforeRequest runs first and OnAfterRequest runs in finally, so the pair stays
                // balanced whether the lookup succeeds, fails validation or fails in the service.
                OnBeforeRequest();

                // The first argument is null, and the two numbers are wrapped in their model types
                // straight from the field text; empty text is passed on unchanged, and errors
                // about it come back through HandleError.
                await _screen.RequestFacility(null, new CustomerNumber(this._customerNumberEditText.Text), new InstallationNumber(this._installationNumberEditText.Text));
            }
            catch (AggregateException ex)
            {
                HandleError(ex);
            }
            catch (ServiceException ex)
            {
                HandleException(ex);
            }
            finally
            {
                OnAfterRequest();
            }
        }

        /// <summary>
        /// Walks every inner exception so several problems show at once; for example, a bad
        /// installation number and an empty customer number flag both fields. Only
        /// ArgumentException entries are read, keyed by ParamName; other inner exceptions and
        /// unknown names are skipped.
        /// </summary>
        void HandleError(AggregateException ex)
        {
            var drawable = Resources.GetDrawable(Resource.Drawable.WarningIcon);

            foreach (Exception innerException in ex.InnerExceptions)
            {
                if (innerException is ArgumentException)
                {
                    ArgumentException argException = (ArgumentException)innerException;

                    switch (argException.ParamName)
                    {
                        // Each name selects the field, its message view and the string resource
                        // shown with the warning icon.
                        case "InstallationNumber":
                            ShowErrorMessage(_installationNumberEditText, _installationNumberMessage, Resource.String.InvalidInstallationNumber, drawable);
                            break;

                        case "InstallationNumberEmpty":
                            ShowErrorMessage(_installationNumberEditText, _installationNumberMessage, Resource.String.InstallationNumberIsRequired, drawable);
                            break;

                        case "CustomerNumber":
                            ShowErrorMessage(_customerNumberEditText, _customerNumberMessage, Resource.String.InvalidCustomerNumber, drawable);
                            break;

                        case "CustomerNumberEmpty":
                            ShowErrorMessage(_customerNumberEditText, _customerNumberMessage, Resource.String.InstallationNumberIsRequired, drawable);
                            break;
                    }
                }
            }
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with a null root, so the layout is not attached to the container here.
            return inflater.Inflate(Resource.Layout.FacilityRequestCustomerNumberLayout, null);
        }
        #endregion
    }
}
