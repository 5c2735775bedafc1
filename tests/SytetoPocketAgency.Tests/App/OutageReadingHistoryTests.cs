/*
 * Covers the power outage report, meter reading entry and service history, each started from a
 * registered session. Each flow is checked against the server store's data as well as the screen.
 * ReportOutage replays the outage flow on the first install and returns the resulting screen, so a
 * test can report once and then again. Counts of History taken before and after a flow show how
 * many tickets the app really opened. WhileDown runs a step with the server unavailable to reach
 * the retry button.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Tests.Support;
using static Syteto.PocketAgency.Tests.Support.AppSession;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    [Collection("Server")]
    public class OutageReadingHistoryTests
    {
        private readonly ServerFixture _server;

        public OutageReadingHistoryTests(ServerFixture server)
        {
            _server = server;
            server.Store.Reset();
        }

        /// <summary>From the services list, the outage of Maria's first install, confirmed.</summary>
        private static string ReportOutage()
        {
            Phone.Item("AttendanceListView", 3);
            Phone.Item("facility_list", 1);
            return Phone.Tap("proceedButton");
        }

        [Fact]
        public void Power_outage_opens_a_blackout_ticket_and_a_second_report_is_refused()
        {
            AppSession.StartRegistered();
            // Counted before anything is sent, so the cancel and the refused second report can be
            // measured against it.
            var tickets = _server.Store.Data.History.Count;
            Phone.Item("AttendanceListView", 3);
            Phone.Item("facility_list", 1);
            Phone.Tap("cancelButton");
            Assert.Equal(tickets, _server.Store.Data.History.Count);

            ReportOutage();
            var ticket = _server.Store.Data.History.Last();
            Assert.Equal(("3000000101", "Falta de energia"), (ticket.InstallNumber, ticket.Type));
            Assert.Equal(ticket.Protocol, Text("protocol"));
            Assert.Equal("Rua das Acácias, 120, Jardim Primavera, Campinas - SP", Text("addres_text"));

            Phone.Back();
            // The expected text comes from the exception's own message, built with a null
            // argument, so the test follows the app's wording; the count below proves the refused
            // report opened no ticket.
            Assert.Contains("message: " + new AttendanceInProgressException(null).Message, ReportOutage());
            Assert.Equal(tickets + 1, _server.Store.Data.History.Count);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Meter_readings_are_stored_with_a_second_one_for_night_irrigation()
        {
            // The last reading of 3000000101 is 15230: 70 kWh at the tariff.
            AppSession.StartRegistered();
            Phone.Item("AttendanceListView", 4);
            Phone.Item("facility_list", 1);
            Phone.Type("readingNumberMeterOneEditText", "15300");
            Phone.Tap("confirmationButton");
            // Formatted as pt-BR currency, as the app shows it; 62.30 for 70 kWh is 0.89 per kWh.
            Assert.Equal(62.3.ToString("C2", new CultureInfo("pt-BR")), Text("estimatedValueTextView"));
            Assert.Equal(("Valor estimado da sua próxima fatura:", "Leitura referente ao endereço:"), (Text("PowerMeasurementResponseSucessTextView"), Text("facilityNoticeTextView")));
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("protocolTextView"));
            Assert.Equal(15300, _server.Store.Data.Installs["3000000101"].LastReading);

            // With the server down the installation's data are not loaded: the retry loads them,
            // night irrigation and its second meter included.
            Phone.Back();
            Phone.Item("AttendanceListView", 4);
            // The install is picked while the server is down, so its data load fails and the retry
            // button appears; the retry is tapped once the server is back.
            _server.WhileDown(() =>
            {
                Phone.Item("facility_list", 2);
                Assert.NotNull(Phone.Find("RetryButton"));
            });
            Phone.Tap("RetryButton");
            // Tapping the second meter's layout opens its coach mark, which shows the retry loaded
            // the nightly meter.
            Assert.Contains("PowerMeasurementCoachMarkActivity", Phone.Tap("meterTwoLayout"));
            Phone.Back();
            Phone.Type("readingNumberMeterOneEditText", "48500");
            Phone.Tap("confirmationButton");
            Assert.Equal("Campo obrigatório.", Text("readingNumberMeterTwoMessage"));

            Phone.Type("readingNumberMeterTwoEditText", "100");
            // A night reading of 100 is refused as inconsistent; the dialog is closed with its
            // positive button and both readings are retyped.
            Assert.Contains("message: Leitura inconsistente.", Phone.Tap("confirmationButton"));
            Phone.Dialog("positive");
            Phone.Type("readingNumberMeterOneEditText", "48500");
            Phone.Type("readingNumberMeterTwoEditText", "12100");
            Phone.Tap("confirmationButton");
            Assert.Equal("Leitura registrada com sucesso.", Text("PowerMeasurementResponseSucessTextView"));
            var rural = _server.Store.Data.Installs["3000000102"];
            Assert.Equal((48500, 12100), (rural.LastReading, rural.LastNightlyReading));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Service_history_lists_the_requests_by_period_and_finds_one_by_protocol()
        {
            AppSession.StartRegistered();
            ReportOutage();
            var outage = Text("protocol");
            Phone.Back();

            Assert.Contains("title: Histórico de atendimentos", Phone.Item("AttendanceListView", 2));
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("Protocol"));
            var list = Phone.Find<ListView>("HistoryListView");
            // Because of its header the ListView wraps the adapter in a HeaderViewListAdapter, so
            // the app's adapter is unwrapped to count visible items.
            var history = (HistoryListAdapter)((HeaderViewListAdapter)list.Adapter).WrappedAdapter;
            // The new outage and one of three days ago; 30 days adds a bill copy and a reading.
            Assert.Equal((2, outage), (history.VisibleItems, history[0].Protocol));
            Phone.Item("PagerSlidingTabStrip", 2);
            // The same adapter instance is refiltered by the tab, so it is read again without a
            // new lookup.
            Assert.Equal(4, history.VisibleItems);

            Phone.Menu("Search");
            // Searching by the outage protocol leaves only that request visible.
            Phone.Type("search_src_text", outage);
            Assert.Equal((1, outage), (history.VisibleItems, history[0].Protocol));
            // A protocol with no match empties the list and shows the no-records notice.
            Phone.Type("search_src_text", "99999");
            Assert.Equal("Nenhum atendimento encontrado no período.", Text("NoticeNoRecords"));
            Assert.Empty(Phone.Crashes);
        }
    }
}
