/*
 * Shows the debts of one installation. On resume it reads the account and the installation JSON
 * from the fragment arguments and asks the debt manager for the debts. It then fills the protocol,
 * address, postal code and total into the layout. The protocol and the per-debt list items live in
 * fields, are saved to the instance-state bundle and restored in OnCreate, and are handed to
 * DebtDetailsScreen when the total button is clicked. When the manager returns a debt with no
 * entries, the user is sent to a finished-attendance screen with a not-found message and the
 * layout is not drawn.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Torbevan.C2M2.Data.Model;
using Newtonsoft.Json;
using Uri = Android.Net.Uri;
using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Extensions;
using Android.Content;
using Color = Android.Graphics.Color;
using AlertDialog = Android.App.AlertDialog;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/Debt", Icon = "@drawable/ActionBarDebt", ProtocolLabel = "@string/DebtProtocol")]
    [Request(FinishOnCancel = true)]
    public class DebtScreen : RequestFragment
    {
        private Button _totalDebtsButton;
        private TextView _totalDebtsTextView;
        private TextView _protocolTextView;
        private TextView _protocolTitleTextView;
        private TextView _addressTextView;
        private TextView _postalCodeTextView;
        private LinearLayout _mainLayout;

        /// <summary>
        /// Built in OnResume with one item per debt, or restored from the bundle. Passed as
        /// parcelables to DebtDetailsScreen under the same "DebtDetails" key that the bundle uses.
        /// </summary>
        protected IList<DebtDetailsListItem> _debtDetails;
        protected string _protocol;

        /// <summary>
        /// This field and _debt are not written to the bundle, so a recreated fragment starts with
        /// them null. OnResume then fetches again and replaces the restored protocol and details.
        /// </summary>
        private Install _facility;
        private DebtAttendance _debt;
        private IDebtManager _debtManager;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Restores before the manager is assigned. On a fresh start the bundle is null and
            // nothing is read.
            OnRestoreInstanceState(savedInstanceState);
            _debtManager = ManagerFactory.DebitManager;
        }

        private void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            if (savedInstanceState == null) return;

            _protocol = savedInstanceState.GetString("Protocol");

            // The cast expects every stored parcelable to be a DebtDetailsListItem. When the key
            // is absent, _debtDetails keeps its current value.
            var parcelables = savedInstanceState.GetParcelableArrayList("DebtDetails");
            if (parcelables != null)
                _debtDetails = parcelables.Cast<DebtDetailsListItem>().ToList();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // An empty protocol or an empty list is not stored, so after a restore those fields
            // stay null.
            if (!string.IsNullOrEmpty(_protocol))
                outState.PutString("Protocol", _protocol);

            if (_debtDetails != null && _debtDetails.Count > 0)
                outState.PutParcelableArrayList("DebtDetails", _debtDetails.Cast<IParcelable>().ToList());
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Screen_Debt, null);
        }

        public override async void OnResume()
        {
            base.OnResume();

            // The load runs inside MakeRequestAsync. Because _debt and _facility stay cached,
            // later resumes only redraw the layout.
            await MakeRequestAsync(async () =>
                {
                    // Both fields must be set to skip the fetch. If either is missing, the
                    // arguments are read again and the debt is fetched again.
                    if (_debt == null || _facility == null)
                    {
                        var account = GetAccountFromArgument();
                        var facilityJSON = Arguments.GetString("FacilityJSON");
                        _facility = JsonConvert.DeserializeObject<Install>(facilityJSON);
                        _debt = await _debtManager.GetDebtAsync(account, _facility);

                        // A missing or empty Debts list counts as no debt. The user goes to the
                        // finished screen, with an empty protocol when none is set, and SetLayout
                        // is skipped by the return.
                        if (_debt != null &&
                            (_debt.Debts == null || _debt.Debts.Count() == 0))
                        {
                            (Activity as BaseActivity).StartFinishedAttendanceScreen(_debt.Protocol != null ? _debt.Protocol : string.Empty, Label, Icon, okMessage: Resource.String.DebtNotFound);
                            return;
                        }

                        _protocol = _debt.Protocol;
                        // Each debt becomes one list item that carries the activity, the
                        // installation and the account.
                        _debtDetails = _debt.Debts.Select(x => new DebtDetailsListItem(Activity, x, _facility, account)).ToList();
                    }

                    // Page tracking starts only after a successful load and is stopped in OnStop.
                    AnalyticsAdapter.Tracker.StartTrackPageView(this);
                    SetLayout(_debt, _facility);
                });
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _protocolTextView = view.FindViewById<TextView>(Resource.Id.protocol);
            _protocolTitleTextView = view.FindViewById<TextView>(Resource.Id.protocol_title);
            _totalDebtsTextView = view.FindViewById<TextView>(Resource.Id.total_debts);
            _totalDebtsButton = view.FindViewById<Button>(Resource.Id.total_debts_button);
            _addressTextView = view.FindViewById<TextView>(Resource.Id.addres_text);
            _postalCodeTextView = view.FindViewById<TextView>(Resource.Id.postal_code);
            _mainLayout = view.FindViewById<LinearLayout>(Resource.Id.main_layout);
            // The click handler is attached whenever the views are injected.
            _totalDebtsButton.Click += TotalDebtDetailsButtonClick;            
        }

        /// <summary>
        /// Relies on the views found in OnInjectViews and on a debt that has a Debts list.
        /// </summary>
        private void SetLayout(DebtAttendance debt, Install facility)
        {
            var protocolTitleText = Resources.GetString(Resource.String.Protocol);

            _addressTextView.Text = facility.Address.ToString();
            _postalCodeTextView.Text = facility.Address.Zipcode;

            _protocolTextView.Text = debt.Protocol;
            _protocolTitleTextView.Text = protocolTitleText;

            // The total is the sum of Value over all debts, formatted with "C2" (currency, two
            // decimals) through the Activity overload. For example, values 10.5 and 20 sum to 30.5
            // and show with two decimals as 30.50.
            _totalDebtsTextView.Text = debt.Debts.Sum(b => b.Value).ToString("C2", Activity);
        
            // The layout is made visible only after every field has been filled.
            _mainLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Builds the dialog from string resources. Its OK button cancels the dialog.
        /// </summary>
        private void MoreInformationDialogClick(object sender, System.EventArgs e)
        {
            var builder = new AlertDialog.Builder(Activity);
            var alertDialog = builder.Create();
            alertDialog.SetTitle(Resources.GetString(Resource.String.TitleSituationDebt));
            alertDialog.SetMessage(Resources.GetString(Resource.String.MessageSituationDebt));
            alertDialog.SetButton(Resources.GetString(Resource.String.Ok), (s, ev) => alertDialog.Cancel());
            alertDialog.Show();
        }

        void TotalDebtDetailsButtonClick(object sender, System.EventArgs e)
        {
            StartDebtDetailsScreen();
        }

        void StartDebtDetailsScreen()
        {
            // Passes the same protocol and list that OnSaveInstanceState stores, under the same
            // keys.
            var intent = new Intent();
            intent.PutExtra("Protocol", _protocol);
            intent.PutParcelableArrayListExtra("DebtDetails", _debtDetails.Cast<IParcelable>().ToList());
            intent.SetClassName(Activity, typeof(DebtDetailsScreen));
            StartFragment(intent);
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Ends the page tracking that OnResume started.
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
