using System;
using System.IO;
using Android.StandIn;
using Syteto.PocketAgency.Android;

namespace Syteto.PocketAgency.Tests.Support
{
    /// <summary>
    /// Starts the app on the Android stand-in with a new, empty phone, as a first start.
    /// </summary>
    public static class AppSession
    {
        public static string Start()
        {
            var dataDir = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
            return Phone.Start(typeof(Resource).Assembly, dataDir);
        }

        /// <summary>
        /// From the first start's coach mark, registers the data set's customer Maria and returns
        /// the services list.
        /// </summary>
        public static string StartRegistered(string cpfCnpj = "31846207517", string customerNumber = "7000000101")
        {
            Start();
            Phone.Tap("register_button");
            return Register(cpfCnpj, customerNumber);
        }

        public static string Register(string cpfCnpj, string customerNumber)
        {
            Phone.Type("mobile_number_edit_text", "11987654321");
            Phone.Type("cpf_cnpj_edit_text", cpfCnpj);
            Phone.Type("customer_number_edit_text", customerNumber);
            return Phone.Tap("register_button");
        }
    }
}
