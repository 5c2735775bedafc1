using System;
using System.IO;
using System.Linq;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Android;
using Xunit;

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

        /// <summary>
        /// Registers Maria and opens the service at this row of the services list for her
        /// install 3000000101.
        /// </summary>
        public static string Open(int row)
        {
            StartRegistered();
            Phone.Item("AttendanceListView", row);
            return Phone.Item("facility_list", 1);
        }

        public static string Text(string id) => Phone.Find<TextView>(id).Text;

        /// <summary>The request the server registered last: of this type, with its protocol shown on the screen.</summary>
        public static Syteto.PocketAgency.Server.Record LastRecord(ServerFixture server, string type)
        {
            var record = server.Store.Data.History.Last();
            Assert.Equal(type, record.Type);
            Assert.Equal(record.Protocol, Text("protocol_text"));
            return record;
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
