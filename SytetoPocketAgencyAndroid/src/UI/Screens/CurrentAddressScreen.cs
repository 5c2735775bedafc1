/*
 * Shows the delivery address currently registered for a facility next to the facility's own
 * address, and lets the user go on to request a change. The account and facility come from
 * fragment arguments in OnInjectViews, where the facility address and postal code are filled in at
 * once. The current delivery address is fetched from the contract manager on the first resume and
 * cached in _address, and later resumes reuse it without a new request. The content container is
 * made visible only once that address has been set.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using System;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Contract.Managers;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/ChangeDeliveryAddressShort", Icon = "@drawable/actionbarchangeaddress", ProtocolLabel = "@string/ChangeDeliveryAddressProtocol")]
    [Request(FinishOnCancel = true)]
    public class CurrentAddressScreen : RequestFragment
    {
        Button _buttton;
        TextView _currentAddressTextView;
        TextView _currentPostalCodeTextView;
        Account _account;
        string _facilityJson;
        LinearLayout _content, _currentAddressContent;
        public LinearLayout _requestAddressContent { get; set; }
        Install _facility;
        /// <summary>
        /// Stays null until the first successful fetch, and OnResume uses that to decide whether to
        /// call the service.
        /// </summary>
        string _address;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.Screen_ChangeDeliveryAddress_CurrentAddress, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _account = GetAccountFromArgument();
            _facilityJson = Arguments.GetString("FacilityJSON");
            _facility = JsonConvert.DeserializeObject<Torbevan.C2M2.Data.Model.Install>(_facilityJson);
            _buttton = view.FindViewById<Button>(Resource.Id.ChangeAddressButton);
            _content = view.FindViewById<LinearLayout>(Resource.Id.contentChangeAddress);
            _requestAddressContent = view.FindViewById<LinearLayout>(Resource.Id.requestAddress_layout);
            _currentAddressContent = view.FindViewById<LinearLayout>(Resource.Id.currentAddress_layout);
            // Filled from the facility passed in the arguments, so this part needs no request.
            _requestAddressContent.FindViewById<TextView>(Resource.Id.Address).Text = _facility.Address.ToString();
            _requestAddressContent.FindViewById<TextView>(Resource.Id.postalCode_textView).Text = _facility.Address.Zipcode;
            _currentAddressTextView = _currentAddressContent.FindViewById<TextView>(Resource.Id.currentAddress_textView);
            _buttton.Click += ChangeButtonClick;
        }

        public override async void OnResume()
        {
            base.OnResume();
            // Skips the request when the screen resumes again, for example after coming back from
            // ChangeAddressRequestScreen, and just redraws the cached address.
            if (_address == null)
            {
                await MakeRequestAsync(async () =>
                {
                    _address = await ManagerFactory.ContractManager.GetDeliveryAddress(_account, _facility);
                    SetViewItens();
                });
            }
            else
            {
                SetViewItens();
            }
        }

        private void SetViewItens()
        {
            _currentAddressTextView.Text = _address;
            // The content is revealed only here, after the address text has been set.
            _content.Visibility = ViewStates.Visible;
        }

        void ChangeButtonClick(object sender, EventArgs e)
        {
            var accountJson = JsonConvert.SerializeObject(_account);
            var intent = new global::Android.Content.Intent();
            // Forwards the same account and facility JSON this screen received, under the same
            // keys, so the next screen can read them the same way.
            intent.SetClassName(Activity, typeof(ChangeAddressRequestScreen));
            intent.PutExtra("AccountJSON", accountJson);
            intent.PutExtra("FacilityJSON", _facilityJson);
            StartFragment(intent);
        }
    }
}
