/*
 * Shows an information page about damage reimbursement with a single continue button. Pressing it
 * opens DamageReimbursementEquipmentDetailsScreen and hands on the account from the arguments,
 * serialized again, together with the facility JSON exactly as it was received.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Android.UI.Screens;
using Newtonsoft.Json;
using System;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/DamageReimbursement", Icon = "@drawable/ActionBarReimbursement", ProtocolLabel = "@string/MaintenanceCutOffProtocol")]
    public class DamageReimbursementInfoScreen : RequestFragment
    {
        Button _buttton;

        public override View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            IsAnalyticRegister = true;
            return inflater.Inflate(Resource.Layout.Screen_DamageReimbursement_Info, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);
            _buttton = view.FindViewById<Button>(Resource.Id.continueButton);
            _buttton.Click += ContinueClick;
        }

        void ContinueClick(object sender, EventArgs e)
        {
            // The account is parsed from the arguments and serialized back so that the next screen
            // receives it under AccountJSON. The facility is never parsed here; its JSON string is
            // passed straight through.
            var account = GetAccountFromArgument();
            var facilityJson = Arguments.GetString("FacilityJSON");
            var accountAsJson = JsonConvert.SerializeObject(account);
            var intent = new global::Android.Content.Intent();
            intent.SetClassName(Activity, typeof(DamageReimbursementEquipmentDetailsScreen));
            intent.PutExtra("AccountJSON", accountAsJson);
            intent.PutExtra("FacilityJSON", facilityJson);
            StartFragment(intent);
        }
    }
}
