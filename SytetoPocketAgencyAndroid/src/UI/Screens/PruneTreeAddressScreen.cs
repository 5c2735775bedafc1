/*
 * Builds the first step of a prune-tree request: an address form on AddressFragment where only the
 * postal code starts unlocked, and each text change on it runs FillAddressFieldsByZipCode.
 * Button_Click validates the form, hides the keyboard and opens
 * PruneTreeAdditionalInformationScreen. That screen receives all of this screen's arguments plus
 * the entered address as JSON.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Syteto.PocketAgency.Contract.Managers;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Icon = "@drawable/actionbarprunetree", Label = "@string/PruneTree", ProtocolLabel = "@string/PruneTreeProtocol")]
    public class PruneTreeAddressScreen : AddressFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            IsAnalyticRegister = true;
        }

        public override void OnInjectViews(View rootView)
        {
            // The two-argument overload replaces the base single-argument call. The fields it sets
            // up (_postalCode, _addressHeadMessage and _button) are customised after it returns.
            OnInjectViews(rootView, false);
            _postalCode.TextChanged += FillAddressFieldsByZipCode;
            _addressHeadMessage.Text = Resources.GetString(Resource.String.AddressHeadMessagePruneTree);
            _button.Text = GetString(Resource.String.Continue);
            // Locking comes last, after the handler and texts are set, so the form opens with only
            // the postal code editable.
            LockAllFieldsButZipCode();
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void Button_Click(object sender, EventArgs e)
        {
            try
            {
                ValidationForm();
                HideKeyboard();
                AddressDetailed newAddress = GetAddressDetailed();
                BaseActivity activity = Activity as BaseActivity;
                var intent = new Intent();
                intent.SetClassName(Activity, typeof(PruneTreeAdditionalInformationScreen));
                // PutExtras copies every current argument first, so the next screen gets what this
                // one received plus NewAddress.
                intent.PutExtras(Arguments);
                intent.PutExtra("NewAddress", JsonConvert.SerializeObject(newAddress));
                activity.StartFragment(intent);
            }
            catch (AggregateException ex)
            {
                HandleInterfaceException(ex);
            }
        }
    }
}
