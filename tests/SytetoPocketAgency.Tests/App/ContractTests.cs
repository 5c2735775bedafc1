/*
 * Exercises the contract services for Maria's install and checks the result in the Store after
 * each submit, through Codes, Data.Installs, the install itself and the history record that
 * LastRecord looks up by request type. Each test resets the store first, so a due day change or
 * delivery address from another test cannot leak in. Validation messages are checked before a
 * valid submit, so each screen's refusal path is also covered.
 */
using System.Linq;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Tests.Support;
using static Syteto.PocketAgency.Tests.Support.AppSession;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    /// <summary>
    /// The contract services of the services list: bill by e-mail, due date, delivery address,
    /// change of location and contract cancellation, for Maria's install 3000000101.
    /// </summary>
    [Collection("Server")]
    public class ContractTests
    {
        private readonly ServerFixture _server;

        public ContractTests(ServerFixture server)
        {
            _server = server;
            // This reloads data.json and drops any codes, accounts inserted by a test or due day
            // changes.
            server.Store.Reset();
        }

        [Fact]
        public void Bill_by_email_is_confirmed_with_the_code_sent()
        {
            Open(10);
            Assert.Equal("maria.souza@exemplo.com.br", Text("EmailEditText"));
            Phone.Tap("SubmitButton");

            Phone.Type("Fragment_BillByEmailCodeConfirmation_CodeEditText", "000000");
            Phone.Tap("Fragment_BillByEmailCodeConfirmation_SubmitButton");
            // A wrong code is refused before the right one is tried.
            Assert.Equal("Código inválido.", Text("Fragment_BillByEmailCodeConfirmation_CodeHintMessage"));

            // The code is read back from the Store, which keys it as customer number and install
            // number joined by a slash.
            Phone.Type("Fragment_BillByEmailCodeConfirmation_CodeEditText", _server.Store.Codes["7000000101/3000000101"]);
            Phone.Tap("Fragment_BillByEmailCodeConfirmation_SubmitButton");

            LastRecord(_server, "Fatura por e-mail");
            // Confirmation sets the flag on the install itself, not on the extra install data.
            Assert.True(_server.Store.Find("3000000101").Item2.BillByEmailStatus);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Bill_by_email_shows_no_code_screen_when_the_server_fails_to_send_the_code()
        {
            Open(10);
            // A record the server cannot read makes its lookups fail with a 500.
            _server.Store.Data.Accounts.Insert(0, new Torbevan.C2M2.Data.Model.Account());
            Assert.Contains("temporariamente fora do ar", Phone.Tap("SubmitButton"));
            Assert.Null(Phone.Find("Fragment_BillByEmailCodeConfirmation_CodeEditText"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Due_date_changes_once_and_a_second_change_is_refused()
        {
            Open(11);
            // Grid position 3 is day 20, as the notice then confirms.
            Phone.Item("gridview", 3);
            Assert.Equal("Vencimento atual: dia 10. Novo vencimento: dia 20.", Text("dayNotice"));
            Phone.Check("acceptCheckBox");
            Phone.Tap("changeButton");
            LastRecord(_server, "Alteração de vencimento");
            Assert.Equal(20, _server.Store.Data.Installs["3000000101"].DueDay);
            // A change eleven months ago is still within the 12 months.
            _server.Store.Data.Installs["3000000101"].DueDayChanged = System.DateTime.Now.AddMonths(-11);

            Phone.Back();
            Phone.Item("AttendanceListView", 11);
            Phone.Item("facility_list", 1);
            // The second attempt picks another day, and it must be refused while the stored due
            // day stays at 20.
            Phone.Item("gridview", 0);
            Phone.Check("acceptCheckBox");
            var screen = Phone.Tap("changeButton");
            Assert.Contains("alterada nos últimos 12 meses", screen);
            // The refusal message must have its placeholder filled.
            Assert.DoesNotContain("{0}", screen);
            Assert.Equal(20, _server.Store.Data.Installs["3000000101"].DueDay);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Delivery_address_is_changed_to_an_address_found_by_postal_code()
        {
            Open(12);
            Phone.Tap("ChangeAddressButton");
            Phone.Item("tabs", 1);
            Phone.Type("AddressPostalCode", "13920000");
            // Typing the postal code fills in the city.
            Assert.Equal("Pedreira", Text("AddressCity"));
            Phone.Type("AddressDistrict", "r");
            Phone.Item("AddressDistrict", 0);
            Phone.Type("AddressStreet", "Rua");
            Phone.Item("AddressStreet", 1);
            Phone.Tap("AddressButton");
            // The house number is required even when the rest of the address comes from the postal
            // code lookup.
            Assert.Equal("Campo obrigatório.", Text("AddressNumberMessage"));
            Phone.Type("AddressNumber", "87");
            Phone.Tap("AddressButton");
            LastRecord(_server, "Alteração de endereço de entrega");

            Phone.Back();
            Phone.Item("AttendanceListView", 12);
            Phone.Item("facility_list", 1);
            // Reopening the service shows the new address built from the chosen street, the
            // number, the district and the city.
            Assert.Equal("Rua XV de Novembro 87, Centro, Pedreira - SP", Text("currentAddress_textView"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Change_of_location_needs_the_id_card_and_gives_the_deadline()
        {
            Open(13);
            Phone.Tap("changeButton");
            // Submitting empty is refused first.
            Assert.Equal("Campo obrigatório.", Text("IdCardNumberMessage"));
            Phone.Type("IdCardNumber", "23.456.789-1");
            Phone.Type("IdCardExpediter", "SSP-SP");
            Phone.Tap("changeButton");

            LastRecord(_server, "Mudança de local");
            Assert.Equal("Prazo de atendimento: até 30 dias úteis.", Text("extra_information_text"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Contract_cancellation_checks_the_id_card_and_gives_the_final_bill()
        {
            Open(14);
            Phone.Type("IdCardNumberEditText", "11.111.111-1");
            Phone.Type("IdCardExpediterEditText", "SSP/SP");
            Phone.Tap("ContinueButton");
            // A wrong id card number is refused.
            Assert.Equal("RG ou órgão expedidor não confere com o cadastro.", Text("IdCardNumberMessageTextView"));
            Phone.Type("IdCardNumberEditText", "23.456.789-1");
            // Only the number is corrected. The issuer keeps its slash here, while the change of
            // location test typed a hyphen, and Store.Plain reduces both to the same letters.
            Phone.Tap("ContinueButton");

            Phone.Type("ReadingNumberEditText", "15400");
            Phone.Check("FacilityShutdownYes");
            Phone.Tap("ConfirmationButton");
            // The final reading and the shutdown choice give the value of the final bill.
            Assert.Equal("R$ 151,30", Text("BillValue"));

            Phone.Tap("ContinueButton");
            LastRecord(_server, "Cancelamento de contrato");
            // The final bill is fetched from a bill download address.
            Assert.Contains("Download/Bill/", Phone.Downloads.Last().Url);
            Assert.Equal("CONTRATO ENCERRADO", Text("message_text_field"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Contract_cancellation_of_a_company_gives_a_protocol_only()
        {
            AppSession.StartRegistered("47251963000121", "7000000202");
            Phone.Item("AttendanceListView", 14);

            // For a company the service gives a protocol straight from the list, with no id card
            // or reading screens, and the record belongs to the company's customer number.
            Assert.Equal("7000000202", LastRecord(_server, "Cancelamento de contrato").CustomerId);
            Assert.Empty(Phone.Crashes);
        }
    }
}
