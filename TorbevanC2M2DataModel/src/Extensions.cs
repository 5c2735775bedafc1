/*
 * GetName looks up a fixed display name for each ApiClient in a static dictionary; a value outside
 * it, such as (ApiClient)3, throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Torbevan.C2M2.Data.Model
{
    public static class Extensions
    {
        static Dictionary<ApiClient, string> _appDescription = new Dictionary<ApiClient, string> {
            {ApiClient.SMS, "Atendimento SMS" },
            {ApiClient.PocketAgency, "Atendimento Aplicativo Syteto Atende" },
        };

        public static string GetName(this ApiClient @this)
        {
            return _appDescription[@this];
        }
    }
}
