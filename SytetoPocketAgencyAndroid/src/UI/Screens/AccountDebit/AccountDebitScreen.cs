/*
 * Shows a bill-payment screen that hands the bill's barcode to an external bank app. OnResume
 * deserializes the account, facility and bill passed as arguments, and SetLayout then starts
 * BuildGridOptions. That method fetches the bill's duplicate, builds and encrypts its barcode, and
 * lists three bank-app options whose URIs carry the encrypted barcode. Tapping an option stores
 * the facility and payment information and then opens the app; if the app is missing, the user is
 * sent to the store. The bank app's answer comes back through ProcessUriReturned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;

using Syteto.PocketAgency.Android.Extensions;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Persistence;

using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;

using Uri = Android.Net.Uri;

namespace Syteto.PocketAgency.Android.UI.Screens.AccountDebit 
{
    [Fragment(Label = "@string/BillPayment", Icon = "@drawable/BillPayment", ProtocolLabel = "@string/AccountDebitProtocol", CancelIgnoreParent = true)]
    [Request(FinishOnCancel = true)]
    public class AccountDebitScreen : RequestFragment
    {
        ExpandableHeightGridView _gridview;
        TextView _noticeNoRecords;
        /// <summary>
        /// Null until OnResume loads the arguments; once set, it marks the screen as loaded, so
        /// later resumes do not repeat the requests.
        /// </summary>
        Torbevan.C2M2.Data.Model.Debt _bill;
        private IDebtManager _debtManager;
        /// <summary>
        /// _facilityJson is kept so that the finished-attendance screen receives the same facility
        /// JSON that arrived in the arguments.
        /// </summary>
        private IBradescoCryptManager _bradescoCrypt = null; private string _facilityJson = null;
        private readonly string _partnerGUID = "YOUR_PARTNER_ID";
        private TextView _originalBarcodeTextView;
        private TextView _encryptedBarcodeTextView;
        private Torbevan.C2M2.Data.Model.Install _facility = null;
        private Torbevan.C2M2.Data.Model.Account _account = null;
        private DuplicateBill _duplicate = null;

        private LinearLayout _body;
        private BankOptionAdapter _adapter;
        /// <summary>
        /// Filled by Encript and reset to empty at the start of each grid build, so after a failed
        /// encryption it holds no value from an earlier build.
        /// </summary>
        private string _barcodeEncrypted;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _debtManager = ManagerFactory.DebitManager;
            _bradescoCrypt = ManagerFactory.BradescoCryptManager;
        }

        public override void OnStart()
        {
            base.OnStart();
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs once per instance because _bill stays set afterwards; relies on OnInjectViews
            // having already assigned _body and the other views.
            if (_bill == null)
            {
                _account = GetAccountFromArgument();
                
                // The ?? keeps a facility JSON and facility already held by this instance instead
                // of reading them from the arguments again.
                _facilityJson = _facilityJson ?? Arguments.GetString("FacilityJSON");

                _facility = _facility ?? JsonConvert.DeserializeObject<Install>(_facilityJson);

                string billJson = Arguments.GetString("BillJSON");
                _bill = JsonConvert.DeserializeObject<Debt>(billJson);

                _body.Visibility = ViewStates.Visible;
                SetLayout();
            }
        }

        /// <summary>
        /// Being async void, nothing awaits it; failures in the request are caught here, wrapped in
        /// a ServiceException carrying only the original message, and passed to HandleException.
        /// </summary>
        private async void BuildGridOptions()
        {
            try
            {
                await MakeRequestAsync(async () =>
                {
                    _barcodeEncrypted = string.Empty;

                    // Order matters: GetBarcode reads _duplicate, so the duplicate must be fetched
                    // before the barcode is built and encrypted.
                    await this.GetDuplicate(_bill);

                    await this.Encript(this.GetBarcode());

                    _originalBarcodeTextView.Text = this.GetBarcode();
                    _encryptedBarcodeTextView.Text = _barcodeEncrypted;

                    // Each URI is an app scheme, then "://pagamento/interapps/", the partner id,
                    // "/" and the encrypted barcode; with partner id P and encrypted barcode E,
                    // every URI ends in /pagamento/interapps/P/E.
                    var bankOptions = new List<BankOption>();
                   
                    bankOptions.Add(new BankOption
                    {
                        Name = "Bradesco",
                        AppPackageName = "com.bradesco",
                        UriScheme = "bradescovarejo://pagamento/interapps/" + _partnerGUID + "/" + _barcodeEncrypted,
                        Image = Resource.Drawable.bradesco_varejo
                    });

                    bankOptions.Add(new BankOption
                    {
                        Name = "Bradesco Prime",
                        AppPackageName = "com.bradesco.prime",
                        UriScheme = "bradescoprime://pagamento/interapps/" + _partnerGUID + "/" + _barcodeEncrypted,
                        Image = Resource.Drawable.bradesco_prime
                    });


                    bankOptions.Add(new BankOption
                    {
                        Name = "Bradesco Exclusive",
                        AppPackageName = "com.bradesco.exclusive",
                        UriScheme = "bradescoexclusive://pagamento/interapps/" + _partnerGUID + "/" + _barcodeEncrypted,
                        Image = Resource.Drawable.bradesco_exclusive
                    });

                    // The grid is filled only after encryption succeeded, since every URI embeds
                    // its result; GridItemClick is handed to each option item.
                    _adapter = new BankOptionAdapter(Activity, bankOptions, GridItemClick);
                    _gridview.Adapter = _adapter;
                });
            }
            catch (Exception ex)
            {
                HandleException(new ServiceException(ex.Message));
            }
        }
        
        /// <summary>
        /// Asks the debt manager for the duplicate of this bill for the loaded account and
        /// facility; GetBarcode later reads it from _duplicate.
        /// </summary>
        private async Task GetDuplicate(Debt debt)
        {
            _duplicate = await _debtManager.GetDuplicateAsync(_account, _facility, debt);
        }

        /// <summary>
        /// Sends the plain barcode to the crypt manager and keeps the result in _barcodeEncrypted;
        /// errors propagate up to BuildGridOptions.
        /// </summary>
        private async Task Encript(string barcode)
        {
            try
            {
                _barcodeEncrypted = await this._bradescoCrypt.GetBarcodeEncryptedAsync(barcode);
            }
            catch(Exception ex)
            {
                throw;
            }
        }

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.account_debit, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _body = view.FindViewById<LinearLayout>(Resource.Id.account_debit_body);

            // The notice, grid and barcode text views all start hidden; SetLayout later shows only
            // the notice and the grid.
            _noticeNoRecords = view.FindViewById<TextView>(Resource.Id.account_notice_no_records);
            _noticeNoRecords.Visibility = ViewStates.Gone;

            _gridview = view.FindViewById<ExpandableHeightGridView>(Resource.Id.account_gridview);
            _gridview.Expanded = true;
            _gridview.Visibility = ViewStates.Gone;

            _originalBarcodeTextView = view.FindViewById<TextView>(Resource.Id.original_barcode_textview);
            _encryptedBarcodeTextView = view.FindViewById<TextView>(Resource.Id.barcode_encrypted_textview);
            _originalBarcodeTextView.Visibility = ViewStates.Gone;
            _encryptedBarcodeTextView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Shows the notice and grid before the asynchronous build completes, so the grid stays
        /// empty until its adapter is set.
        /// </summary>
        private void SetLayout()
        {
            _noticeNoRecords.Visibility = ViewStates.Visible;
            _gridview.Visibility = ViewStates.Visible;

            BuildGridOptions();
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }

        private async void GridItemClick(object sender, EventArgs e)
        {
            // The option item raises the click with its BankOption as sender; any other sender
            // type makes this cast throw.
            var bankOption = (BankOption)sender;

            try
            {
                AnalyticsAdapter.Tracker.TrackEvent(this, GetString(Resource.String.AccountDebitProtocol), bankOption.Name, "");
                Intent intent = new Intent(Intent.ActionView, Uri.Parse(bankOption.UriScheme));
                // The facility is stored under the fixed key PaymentTemporaryInstallInfo, and the
                // payment details go through the debt manager, both before the bank app starts.
                // These saves therefore remain even when StartActivity then fails.
                FacilityDatabase facilityDb = new FacilityDatabase();
                facilityDb.Save(_facility, "PaymentTemporaryInstallInfo");

                PaymentInformation paymentInfo = new PaymentInformation();
                paymentInfo.Facility = _facility;
                paymentInfo.Account = _account;
                paymentInfo.Bill = _bill;
                _debtManager.SavePaymentInformation(paymentInfo);

                StartActivity(intent);
            }
            catch (ActivityNotFoundException ex)
            {
                // ActivityNotFoundException means no installed app handles the option's URI
                // scheme; other exceptions are not caught here.
                HandleBankAppNotInstalled(bankOption.AppPackageName);
            }
        }

        private void HandleBankAppNotInstalled(string appPackageName)
        {
            try
            {
                StartActivity (new Intent (Intent.ActionView, Uri.Parse ("market://details?id=" + appPackageName)));
            }
            catch (ActivityNotFoundException ex) 
            {
                StartActivity (new Intent (Intent.ActionView, Uri.Parse ("http://play.google.com/store/apps/details?id=" + appPackageName)));
            }
        }

        /// <summary>
        /// Branches on the exact, case-sensitive last path segment of the returned URI. OK opens
        /// the finished-attendance screen with the stored facility JSON. Erro opens the attendance
        /// notice with a failure message and this screen's title and icon. Any other value does
        /// nothing.
        /// </summary>
        public void ProcessUriReturned(global::Android.Net.Uri uri)
        {

            var activity = Activity as BaseActivity;

            if (uri.LastPathSegment == "OK")
            {
                activity.StartFinishedAttendanceScreen(null, GetString(Resource.String.AccountDebitProtocol), Icon, Resource.String.FacturationRequestAbleTitle, Resource.String.FinishedThanks, null, Resource.String.FinishedRequestNumber,default(int?), _facilityJson, true, GetString(Resource.String.MyBills), Resource.Drawable.account, null, null);
            }
            else if(uri.LastPathSegment == "Erro")
            {
                var returnIntent = new Intent();
                returnIntent.PutExtra("ResultMessage", GetString(Resource.String.FailedToCallLightAttendance));
                returnIntent.PutExtra("ActionBarTitle", Label);
                returnIntent.PutExtra("ActionBarIcon", Icon);
                returnIntent.SetClassName(Activity, typeof(AttendanceNoticeScreen));
                StartFragment(returnIntent);
            }
        }

        /// <summary>
        /// Concatenates every element of the duplicate's BarCode in order; the result is an empty
        /// string when no duplicate has been fetched.
        /// </summary>
        private string GetBarcode()
        {
            string barcode = string.Empty;

            if (_duplicate != null)
            {
                for (int i = 0; i < _duplicate.BarCode.Length; i++)
                {
                    barcode += _duplicate.BarCode[i];
                }
            }

            return barcode;
        }
    }
}
