/*
 * Serves one tab of the facility request pager. The user enters a CPF/CNPJ and an installation
 * number, and the button turns them into CpfCnpj and InstallationNumber values and hands them to
 * the host FacilityRequestScreen, which runs the lookup and closes the activity. Text watchers
 * pair each field with its message view, and HandleError writes errors into those same pairs when
 * validation fails with an AggregateException. A tap on the coach mark layout opens
 * InstallationNumberCoachMarkActivity with its own enter and exit animations.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Android.Graphics.Drawables;
using System;
using Syteto.PocketAgency.Contract.Exceptions;
using System.Diagnostics;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/FacilityRequestByCpfCnpj", Icon = "@drawable/ActionBarAttendance")]
    public class FacilityRequestCpfCnpjScreen : RequestFragment
    {
        private EditText _cpfCnpjEditText;
        private EditText _installationNumberEditText;
        private Button _facilityRequestButton;
        private TextView _installationNumberMessage;
        private TextView _cpfCnpjMessage;
        private LinearLayout _installationNumberCoachMarkLayout;
        private FacilityRequestScreen _screen;

        /// <summary>
        /// Holds the activity passed in at construction so the lookup runs there and the activity
        /// sets the result; a fragment that the system rebuilds takes the activity it is in.
        /// </summary>
        public FacilityRequestCpfCnpjScreen(FacilityRequestScreen screen)
        {
            _screen = screen;
        }

        public FacilityRequestCpfCnpjScreen()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);        
            // A screen passed to the constructor is kept; the cast to FacilityRequestScreen runs
            // only when it is null, and that cast throws if the fragment sits in any other
            // activity type.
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
            base.OnInjectViews(view);

            _installationNumberMessage = view.FindViewById<TextView>(Resource.Id.installationNumberErrorMessage);
            _installationNumberEditText = view.FindViewById<EditText>(Resource.Id.installationNumberEditText);
            _installationNumberEditText.AddTextChangedListener(new TextWatchers.FieldTextWatcher(_installationNumberEditText, _installationNumberMessage));
            _facilityRequestButton = view.FindViewById<Button>(Resource.Id.facilityRequestButton);
            _facilityRequestButton.Click += RequestFacilityClick;
            _cpfCnpjMessage = view.FindViewById<TextView>(Resource.Id.customerNumberErrorMessage);
            _cpfCnpjEditText = view.FindViewById<EditText>(Resource.Id.customerNumberEditText);
            _cpfCnpjEditText.AddTextChangedListener(new TextWatchers.CpfCnpjTextWatcher(_cpfCnpjEditText, _cpfCnpjMessage));
            _installationNumberCoachMarkLayout = view.FindViewById<LinearLayout>(Resource.Id.installationNumberCoachMarkLayout);
            _installationNumberCoachMarkLayout.Click += InstallationNumberCoachMarkClick;

            // StateHidden keeps the soft keyboard from opening when the tab appears.
            Activity.Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        private void InstallationNumberCoachMarkClick(object sender, EventArgs e)
        {
            StartInstallationNumberCoachMarkScreen();
        }

        private void StartInstallationNumberCoachMarkScreen()
        {
            Intent coachMark = new Intent();
            coachMark.SetClass(Activity, typeof(Syteto.PocketAgency.Android.UI.Activities.InstallationNumberCoachMarkActivity));
            StartActivity(coachMark);
            // OverridePendingTransition must come right after StartActivity to apply to that
            // transition.
            Activity.OverridePendingTransition(Resource.Animation.CoachMarkActivityEntrarAnimation, Resource.Animation.CoachMarkActivityDesceAnimation);
        }

        /// <summary>
        /// OnAfterRequest in finally pairs with OnBeforeRequest even when validation throws.
        /// A service failure (no connection, server error) gets the base request alert.
        /// </summary>
        private async void RequestFacilityClick(object sender, EventArgs e)
        {
            try
            {
                OnBeforeRequest();

                // Both values are built before the await, so if either constructor throws, the
                // lookup never starts.
                CpfCnpj cpfCnpj = new CpfCnpj(_cpfCnpjEditText.Text);
                InstallationNumber installationNumber = new InstallationNumber(_installationNumberEditText.Text);

                // The customer number is null on this tab, so RequestFacility leaves
                // Account.CustomerId null and sends only the CPF/CNPJ.
                await _screen.RequestFacility(cpfCnpj, null, installationNumber);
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

        private void HandleError(AggregateException ex)
        {
            var errorIcon = Resources.GetDrawable(Resource.Drawable.Exclamation);

            // Each inner ArgumentException is matched by ParamName, so several field errors from
            // one failure appear at once; other inner exceptions are ignored.
            foreach (var argEx in ex.InnerExceptions)
            {
                if (argEx is ArgumentException)
                {
                    switch (((ArgumentException)argEx).ParamName)
                    {
                        case "InstallationNumber":
                            ShowErrorMessage(_installationNumberEditText, _installationNumberMessage, Resource.String.installationNumberInvalid, errorIcon);
                            break;
                        // Empty input gets the shared empityField string, while invalid input gets
                        // a string specific to its field.
                        case "InstallationNumberEmpty":
                            ShowErrorMessage(_installationNumberEditText, _installationNumberMessage, Resource.String.empityField, errorIcon);
                            break;
                        case "CpfCnpj":
                            ShowErrorMessage(_cpfCnpjEditText, _cpfCnpjMessage, Resource.String.cpfCnpjInvalid, errorIcon);
                            break;
                        case "CpfCnpjEmpty":
                            ShowErrorMessage(_cpfCnpjEditText, _cpfCnpjMessage, Resource.String.empityField, errorIcon);
                            break;
                    }
                }
            }
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.FacilityRequestCpfCnpjScreen, null);
        }
    }
}
