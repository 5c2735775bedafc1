/*
 * Tab where the user types the new delivery address, starting from the ZIP code. It reuses
 * AddressFragment: views are injected with the flag true, postal code changes trigger
 * FillAddressFieldsByZipCode, and every other field stays locked until then. The button validates
 * the form, builds an AddressDetailed and hands it to the parent's RequestChangeAddress; an
 * AggregateException raised along the way goes to HandleInterfaceException.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.Extensions;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.UI.TextWatchers;
using Syteto.PocketAgency.Contract.Managers;
using Library.Android.Widget.PagerSlidingTabStrip;
using System.Threading.Tasks;

using Android.Content;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Exceptions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment (Icon = "@drawable/actionbarchangeaddress", Label = "@string/ChangeDeliveryAddressByAddress", ProtocolLabel = "@string/ChangeDeliveryAddressProtocol")]
    public class ChangeDeliveryAddressByAddress : AddressFragment
    {
        private readonly ChangeAddressRequestScreen _screen;
        private String _noticeMessage;

        /// <summary>
        /// Parent screen and notice text come through the constructor, not fragment arguments, so
        /// they exist only on instances built by the parent.
        /// </summary>
        public ChangeDeliveryAddressByAddress(ChangeAddressRequestScreen screen, String noticeMessage)
        {
            _screen = screen;
            _noticeMessage = noticeMessage;
        }

        public override void OnInjectViews(View rootView)
        {
            OnInjectViews(rootView, true);

            _postalCode.TextChanged += new EventHandler<global::Android.Text.TextChangedEventArgs>(FillAddressFieldsByZipCode);
            _addressHeadMessage.Text = _noticeMessage;
            LockAllFieldsButZipCode();
        }

        private async Task ChangeAddress()
        {
            try {
                // Validation runs before the address is read, so an AggregateException from it
                // skips the request entirely.
                ValidationForm();

                var addressDetailed = GetAddressDetailed();
								
                // Passes only the detailed address, so the parent converts it with
                // ConvertToAddress when updating the facility.
                await _screen.RequestChangeAddress(null, addressDetailed, null);

            } catch (AggregateException ex) {
                HandleInterfaceException (ex);
            }
        }

        public override async void Button_Click(object sender, EventArgs e)
        {
            await ChangeAddress();
        }
    }
}
