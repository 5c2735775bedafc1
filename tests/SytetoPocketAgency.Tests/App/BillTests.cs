/*
 * Walks Maria's bill services screen by screen and checks each result against the live Store. Most
 * tests open a service row, pick the install by its number, then compare what the screen shows
 * with the server's own bills, bar code and history. The constructor's Reset matters because it
 * shifts the data set's dates relative to today and restarts the protocol counter. Expected
 * protocols are read from Data.History.Last(), since Register appends each new request at the end.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Android;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Server;
using Syteto.PocketAgency.Tests.Support;
using static Syteto.PocketAgency.Tests.Support.AppSession;
using Torbevan.C2M2.Data.Model;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    /// <summary>
    /// Debts, duplicate bill, bill history, bar code, paying through the bank app, notifying a paid
    /// bill and the annual statement, from the services list of the data set's customer Maria.
    /// </summary>
    [Collection("Server")]
    public class BillTests
    {
        private readonly ServerFixture _server;

        public BillTests(ServerFixture server)
        {
            _server = server;
            // Without this, bills paid or requests opened by an earlier test in the shared fixture
            // would change the totals and counts below.
            server.Store.Reset();
        }

        private static string Str(int id) => Phone.Current.GetString(id);

        /// <summary>Opens service row n of the services list for the installation (its row found on the screen).</summary>
        private static string Open(int service, string install)
        {
            var screen = Phone.Item("AttendanceListView", service);
            // The regex finds the row number printed before the install in the screen text. If the
            // install is not listed, the group value is empty and int.Parse throws.
            return Phone.Item("facility_list", int.Parse(Regex.Match(screen, "#(\\d+): " + install).Groups[1].Value));
        }

        /// <summary>
        /// Find is called without a customer number, so any owner matches; a missing install or
        /// bill throws C2M2Exception.
        /// </summary>
        private Debt Bill(string install, string billId) => _server.Store.Bill(_server.Store.Find(install).Item2, billId);

        private static void AssertPdf(Download download, string fileName)
        {
            Assert.Equal(DownloadStatus.Successful, download.Status);
            Assert.Equal(fileName, Path.GetFileName(download.LocalPath));
            // A downloaded PDF must begin with the %PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(download.LocalPath));
        }

        [Fact]
        public void Debts_show_the_total_and_the_bills_to_pay()
        {
            AppSession.StartRegistered();
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Open(1, "3000000101");
            Assert.Equal("R$ 572,28", Text("total_debts"));
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("protocol"));

            Phone.Tap("total_debts_button");
            // The quoted slashes keep "/" as the separator even under de-DE, whose own separator
            // is a dot, while the month name is forced to pt-BR. The expected row is bill 100103
            // at position 1.
            Assert.Contains("#1: " + Bill("3000000101", "100103").Period.ToString("MMMM yyyy", new System.Globalization.CultureInfo("pt-BR")) + " | R$ 176,88 - " + Bill("3000000101", "100103").Validity.ToString("dd'/'MM'/'yyyy"), Phone.Show());
            Assert.Equal(3, Phone.Find<ListView>("debtListView").Count);

            // Choosing a debt leads to a grid of three payment entries.
            Phone.Item("debtListView", 1);
            Assert.Equal(3, Phone.Find<GridView>("account_gridview").Count);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Debts_of_an_installation_with_only_paid_bills_show_the_no_pending_debts_notice()
        {
            AppSession.StartRegistered("47251963000121", "7000000202");
            var screen = Open(1, "3000000201");
            // The exception's message template holds a {0} that the screen fills with the protocol
            // line.
            Assert.Contains("message: " + new NoPendingDebtsException(null).Message.Replace("{0}", "Protocolo: " + _server.Store.Data.History.Last().Protocol) + "\n", screen);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Duplicate_bill_downloads_the_pdf_of_the_chosen_bill()
        {
            AppSession.StartRegistered();
            Open(5, "3000000101");
            Assert.Equal(4, Phone.Find<ListView>("BillHistoryListView").Count);

            Phone.Item("BillHistoryListView", 1);
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("protocol_text"));
            // Row 1 of the bill history is bill 100102, and the file is named from its period as
            // month and year.
            AssertPdf(Phone.Downloads.Single(), "Fatura" + Bill("3000000101", "100102").Period.ToString("MMyyyy") + ".pdf");
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Bill_history_details_offer_pay_bar_code_and_download()
        {
            AppSession.StartRegistered();
            Open(6, "3000000101");
            Phone.Item("BillHistoryListView", 4);
            // Filtered by type so that only a bill history request counts, even if a record of
            // another type came later.
            Assert.Equal(_server.Store.Data.History.Last(r => r.Type == "Histórico de faturas").Protocol, Text("Fragment_BillHistoryDetail_ProtocolText"));
            Assert.EndsWith(" - paga", Text("Fragment_BillHistoryDetail_MonthText"));
            // Row 4 is a paid bill, so it has no pay button.
            Assert.Null(Phone.Find("Fragment_BillHistoryDetail_PayButton"));
            Phone.Back();

            // A phone in another language still shows the bill's date and value as in Brazil.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Phone.Item("BillHistoryListView", 1);
            Assert.EndsWith(" - vencida", Text("Fragment_BillHistoryDetail_MonthText"));
            Assert.Equal("R$ 192,30", Text("Fragment_BillHistoryDetail_ValueText"));
            Assert.Equal(Bill("3000000101", "100104").Validity.ToString("dd'/'MM'/'yyyy"), Text("Fragment_BillHistoryDetail_ValidityText"));
            // Coming back from another screen leaves one payment dialog for a tap.
            Phone.Menu("HelpButton");
            Phone.Back();
            Phone.Tap("Fragment_BillHistoryDetail_PayButton");
            Phone.Item("BlankPaymentDialog_OptionsList", 2);
            Assert.NotNull(Phone.Find("account_gridview"));
            // If the dialog had been shown twice, its options list would still be found after the
            // first one closed.
            Assert.Null(Phone.Find("BlankPaymentDialog_OptionsList"));
            Phone.Back();
            Phone.Tap("Fragment_BillHistoryDetail_PayButton");
            Phone.Item("BlankPaymentDialog_OptionsList", 1);
            var screen = Phone.Show();
            // BarCode yields four twelve-character blocks, each eleven digits plus its check
            // digit, and every block must appear in the screen text.
            Assert.All(Store.BarCode(Bill("3000000101", "100104")), code => Assert.Contains(code, screen));

            Phone.Back();
            Open(6, "3000000101");
            Phone.Item("BillHistoryListView", 1);
            Phone.Tap("Fragment_BillHistoryDetail_PayButton");
            Phone.Item("BlankPaymentDialog_OptionsList", 0);
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("protocol_text"));
            // Single holds because this is the only download in this test; option 0 of the dialog
            // downloads the bill.
            AssertPdf(Phone.Downloads.Single(), Str(Resource.String.BillHistoryList_BillName) + Bill("3000000101", "100104").Period.ToString("MMyyyy") + ".pdf");
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Bar_code_of_a_bill_is_copied_when_tapped()
        {
            AppSession.StartRegistered();
            Open(7, "3000000101");
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Phone.Item("BillHistoryListView", 2);
            Assert.Equal("R$ 176,88", Text("billValueTextView"));
            Assert.Equal(Bill("3000000101", "100103").Validity.ToString("dd'/'MM'/'yyyy"), Text("dueDateTextView"));

            Phone.Item("gridview", 1);
            // Grid position 1 copies the second block, and the toast numbers blocks from 1.
            Assert.Equal(Store.BarCode(Bill("3000000101", "100103"))[1], Phone.Clipboard);
            Assert.Equal("Bloco 2 do código de barras copiado.", Phone.LastToast);
            Phone.Item("gridview", 0);
            Assert.StartsWith("Bloco 1 ", Phone.LastToast);
            Phone.Show();
            Phone.Item("gridview", 3);
            Assert.StartsWith("Bloco 4 ", Phone.LastToast);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Paying_through_the_bank_app_falls_back_to_the_store_and_the_return_link_notifies_the_payment()
        {
            AppSession.StartRegistered();
            Open(8, "3000000101");
            Phone.Item("BillHistoryListView", 1);
            var encrypted = Phone.Current.FindViewById<TextView>(Resource.Id.barcode_encrypted_textview).Text;
            // The encrypted bar code must be at least 64 upper-case hex characters.
            Assert.Matches("^[0-9A-F]{64,}$", encrypted);

            Phone.Item("account_gridview", 0);
            // The bank app is not on the phone, so its store page is opened instead, and the bill
            // stays unpaid until the return link arrives.
            Assert.Equal("market://details?id=com.bradesco", Phone.ExternalLinks.Single());
            Assert.Null(Bill("3000000101", "100102").PaymentDate);

            Phone.Open("pocketagency://pagamento/OK");
            Assert.NotNull(Bill("3000000101", "100102").PaymentDate);
            Assert.EndsWith("Protocolo: " + _server.Store.Data.History.Last().Protocol, Text("extra_information_text"));
            // A second return link on the reused screen is sent again, and refused.
            Assert.Contains("message: " + new BillAlreadyNotifiedException(null).Message + "\n", Phone.Open("pocketagency://pagamento/OK"));
            Phone.Dialog("positive");

            Phone.Open("pocketagency://pagamento/Erro");
            // Two error return links in a row still land on the generic error message.
            Phone.Open("pocketagency://pagamento/Erro");
            Assert.Equal(Str(Resource.String.OpsMessage), Text("AttendanceResultEditText"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Notifying_a_paid_bill_marks_it_and_a_second_notice_is_refused()
        {
            AppSession.StartRegistered();
            Open(9, "3000000101");
            // Install 3000000101 has overdue bills, so the notice service answers with that
            // message instead of a form.
            Assert.Equal(Str(Resource.String.PaidBill_OverdueDebits), Text("AttendanceResultEditText"));
            Phone.Back();

            // The bank app is opened for the bill, which is then also notified on the notice screen.
            Open(8, "3000000102");
            Phone.Item("BillHistoryListView", 1);
            Phone.Item("account_gridview", 0);
            Phone.Back();
            Phone.Back();
            Open(9, "3000000102");
            Phone.Item("BillHistoryListView", 1);
            Phone.Tap("ScreenNotifyPaidBill_NotifyPaidBillButton");
            Assert.Equal(Str(Resource.String.NotifyPaidBill_DatePaidRequired), Phone.Find<TextView>("ScreenNotifyPaidBill_PaidDateInput").Error);
            // Today at midnight minus one day, so the stored PaymentDate can be compared exactly
            // with the typed dd/MM/yyyy date.
            var paid = System.DateTime.Today.AddDays(-1);
            Phone.Type("ScreenNotifyPaidBill_PaidDateInput", paid.ToString("dd/MM/yyyy"));
            Phone.Tap("ScreenNotifyPaidBill_NotifyPaidBillButton");
            Assert.Equal(paid, Bill("3000000102", "100202").PaymentDate.Value);
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("protocol_text"));

            // The bank app was opened for this same bill earlier, so its return link now finds the
            // bill already notified.
            Assert.Contains("message: " + new BillAlreadyNotifiedException(null).Message + "\n", Phone.Open("pocketagency://pagamento/OK"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Annual_statement_is_downloaded()
        {
            AppSession.StartRegistered();
            Open(20, "3000000101");
            Assert.Equal(_server.Store.Data.History.Last().Protocol, Text("protocol_text"));
            // The statement's file name is the resource string plus the install number.
            AssertPdf(Phone.Downloads.Single(), Str(Resource.String.AnnualAcquittance) + "_3000000101.pdf");
            Assert.Empty(Phone.Crashes);
        }
    }
}
