/*
 * Fetches address data over HTTP: autocomplete suggestions from the Google Places autocomplete
 * endpoint, plus address records by postal code and the list of address types from the
 * application's own API. Each public method builds a Uri and passes it to the inherited
 * ActionAsync together with a private fetch method that calls GetAsync. Autocomplete turns any
 * failure into an empty collection. The other two lookups rethrow ServiceException and otherwise
 * fall back to an empty list.
 */
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Http.Providers
{
    public class AddressProvider : BaseProvider, IAddressProvider
    {
        private static string googleApiKey = "YOUR_GOOGLE_API_KEY";
        private static string googlePlaceTypes = "geocode";
        private static string googleCountry = "br";
        // Host of the maps service; the MAPS_HOST environment variable overrides it.
        private static string googleHost = Environment.GetEnvironmentVariable("MAPS_HOST") ?? "https://maps.googleapis.com";

        public AddressProvider()
        {
        }

        public async Task<GoogleAddressCollection> GetAutoComplete(string input, string language, string region)
        {
            // The query string is built as a path relative to googleHost, with the key as the
            // first parameter.
            var fix = "/maps/api/place/autocomplete/json?key={0}";

            var uriBuilder = new System.Text.StringBuilder(String.Format(fix, googleApiKey, googlePlaceTypes));
            // Only the free-text input is escaped. A null input makes EscapeDataString throw here,
            // before the try, so that exception reaches the caller.
            uriBuilder.Append(String.Format("&input={0}", Uri.EscapeDataString(input)));
            uriBuilder.Append("&sensor=true");
            uriBuilder.Append(String.Format("&language={0}", language));
            // The region fills the country filter, so a region of "br" becomes
            // components=country:br.
            uriBuilder.Append(String.Format("&components=country:{0}", region));
            uriBuilder.Append(String.Format("&types={0}", googlePlaceTypes));

            // The relative path starts with "/", so combining it replaces any path on googleHost
            // and keeps only its scheme, host and port.
            var uri = new Uri(new Uri(googleHost), uriBuilder.ToString());

            GoogleAddressCollection addresses;
            
            try
            {
                addresses = await ActionAsync<GoogleAddressCollection>(uri, GetGoogleAddresses);
            }
            catch (Exception)
            {
                addresses = new GoogleAddressCollection { Data = new List<GoogleAddress>() };
            }

            return addresses;
        }

        public async Task<List<AddressDetailed>> GetAddressByPostalCode(string postalCode)
        {
            // The postal code is interpolated into the path without escaping.
            Uri uri = CreateUri($"/Api/Address/{postalCode}");
            List<AddressDetailed> addresses = new List<AddressDetailed>();

            try
            {
                addresses = await ActionAsync(uri, GetAddressDetails);
            }
            catch (ServiceException)
            {
                throw;
            }
            catch (Exception)
            {

            }

            return addresses;
        }

        public async Task<List<string>> GetAddressTypes()
        {
            Uri uri = CreateUri("/Api/Address/Type");
            List<string> types = new List<string>();

            try
            {
                types = await ActionAsync(uri, GetTypes);
            }
            catch (ServiceException)
            {
                throw;
            }
            catch (Exception)
            {

            }

            return types;
        }

        private Task<GoogleAddressCollection> GetGoogleAddresses(Uri uri)
        {
            // Unlike the calls to the application's own API below, which use GetAsync's default,
            // the Google request is sent without the token.
            return GetAsync<GoogleAddressCollection>(uri, withToken: false);
        }

        private async Task<List<AddressDetailed>> GetAddressDetails(Uri uri)
        {
            try
            {
                return await GetAsync<List<AddressDetailed>>(uri);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async Task<List<string>> GetTypes(Uri uri)
        {
            try
            {
                return await GetAsync<List<string>>(uri);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
