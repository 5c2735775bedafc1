/*
 * Maps a JSON response whose "predictions" array holds objects with a "description" string;
 * ToString returns that string, or an empty string when it is null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Syteto.PocketAgency.Contract.Models
{
    public class GoogleAddressCollection
    {
        [JsonProperty("predictions")]
        public List<GoogleAddress> Data { get; set; }
    }

    public class GoogleAddress
    {
        [JsonProperty("description")]
        public string AddressString { get; set; }

        public override string ToString()
        {
            return AddressString ?? string.Empty;
        }
    }
}
