/*
 * Checks the screens reached from the home side menu and from the help button. These are the
 * hints, the consumption simulator, the institutional and investor pages, help with its version
 * and contact links, and the contact form. OpenMenu starts a registered session and taps a menu
 * row, returning the screen dump that the asserts search for titles and numbered rows. External
 * links are not opened but read back from Phone.ExternalLinks, and sent contact messages are read
 * from the server store, which the constructor resets before each test.
 */
using System.Linq;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Tests.Support;
using static Syteto.PocketAgency.Tests.Support.AppSession;
using Torbevan.C2M2.Data.Model;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    [Collection("Server")]
    public class MenuJobsTests
    {
        private readonly ServerFixture _server;

        public MenuJobsTests(ServerFixture server)
        {
            _server = server;
            server.Store.Reset();
        }

        /// <summary>
        /// Row indexes follow the order of the right menu list, and the returned string is the text
        /// dump of the screen that opens.
        /// </summary>
        private static string OpenMenu(int row)
        {
            AppSession.StartRegistered();
            Phone.Menu("home");
            return Phone.Item("rightMenuListView", row);
        }

        [Fact]
        public void Hints_list_each_title_with_its_texts()
        {
            var screen = OpenMenu(2);

            Assert.Contains("title: Dicas", screen);
            Assert.Contains("#0: Geladeira e freezer", screen);
            Assert.Contains("#1: Não deixe a porta aberta por muito tempo.", screen);
            Assert.Contains("Em caso de fio partido, não se aproxime e avise a Syteto.", screen);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Simulator_computes_the_monthly_consumption_of_a_listed_device_and_of_a_power()
        {
            OpenMenu(5);
            Phone.Type("simulator_candlePower", "Gel");
            Phone.Item("simulator_candlePower", 0);
            Phone.Type("simulator_daysPerMonth", "30");
            // Hours per day are still empty, so the first simulation is refused with the
            // required-field message.
            Phone.Tap("simulator_simulateBtn");
            Assert.Equal("Campo obrigatório.", Text("simulator_hoursPerDay_message"));

            Phone.Type("simulator_hoursPerDay", "24");
            Phone.Tap("simulator_simulateBtn");
            // The listed item shows its name as the result; 180 kWh over 24 h x 30 days = 720 h
            // matches 250 W under the same product as the power case below.
            Assert.Equal("Geladeira", Text("simulator_simulationResultValue"));
            Assert.Equal("180 kWh por mês", Text("simulator_simulationResultConsumption"));

            Phone.Back();
            // Tab 1 is where a power in watts is typed directly.
            Phone.Item("simulatorTabs", 1);
            Phone.Type("simulatorcandlepower_candlePowerTextView", "100");
            Phone.Type("simulator_hoursPerDay", "5");
            Phone.Type("simulator_daysPerMonth", "30");
            Phone.Tap("simulator_simulateBtn");
            // 100 W x 5 h x 30 days = 15,000 Wh, the 15 kWh expected.
            Assert.Equal("100 W", Text("simulator_simulationResultValue"));
            Assert.Equal("15 kWh por mês", Text("simulator_simulationResultConsumption"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Institutional_and_investor_screens_open_from_the_menu_and_the_investor_link_leaves_the_app()
        {
            Assert.Contains("A Syteto distribui energia elétrica", OpenMenu(3));

            Phone.Menu("home");
            Assert.Contains("title: Investidor", Phone.Item("rightMenuListView", 4));
            // The link is recorded in ExternalLinks instead of leaving the process, so its last
            // entry is the market link.
            Phone.Tap("GooglePlayLink");

            Assert.Equal("market://details?id=com.example.investorapp", Phone.ExternalLinks.Last());
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Help_shows_the_manifest_version_and_the_contact_links()
        {
            AppSession.StartRegistered();
            Phone.Menu("HelpButton");
            Assert.Equal("HelpActivity", Phone.Current.GetType().Name);

            Phone.Item("serviceListView", 1);
            Assert.Equal("Versão 1.0 (1) - www.syteto.com.br", Text("versionTextView"));

            Phone.Back();
            Phone.Item("serviceListView", 0);
            Phone.Tap("facebook_layout");
            Phone.Tap("twitter_layout");
            // TakeLast(2) keeps tap order, so the Facebook link must come before the Twitter one.
            Assert.Equal(new[] { "https://www.facebook.com/syteto", "https://twitter.com/syteto" }, Phone.ExternalLinks.TakeLast(2));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Contact_us_sends_the_message_to_the_server_after_an_invalid_email_is_corrected()
        {
            AppSession.StartRegistered();
            Phone.Menu("HelpButton");
            Phone.Item("serviceListView", 0);
            Phone.Tap("contact_syteto");
            // The phone comes prefilled and formatted from the registered account.
            Assert.Equal("(11) 98765-4321", Text("phone"));

            Phone.Type("email", "maria@invalido");
            Phone.Item("spinnerError", 3);
            Phone.Type("message", "A conta veio alta.");
            Phone.Tap("sendButton");
            // The other fields keep their values, so only the email is retyped before the second
            // send.
            Assert.Equal("E-mail inválido.", Text("editTextEmailMessageTextview"));

            Phone.Type("email", "maria@exemplo.com.br");
            Phone.Tap("sendButton");

            Assert.Equal("Mensagem enviada com sucesso.", Phone.LastToast);
            var contact = Assert.IsType<Contact>(_server.Store.Received.Last());
            // The server receives the mobile as bare digits, unlike the formatted text on screen,
            // and spinner row 3 as its subject text.
            Assert.Equal(("maria@exemplo.com.br", "11987654321", "Reclamação", "A conta veio alta."), (contact.Email, contact.MobilePhone, contact.Subject, contact.Body));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Contact_us_without_an_account_offers_the_registration_prefilled()
        {
            // Starts without a stored account.
            AppSession.Start();
            Phone.Back();
            Phone.Menu("HelpButton");
            Phone.Item("serviceListView", 0);
            Phone.Tap("contact_syteto");
            Phone.Type("email", "joao@exemplo.com.br");
            Phone.Type("phone", "11976543210");
            Phone.Item("spinnerError", 1);
            Phone.Type("message", "Como pago a fatura?");
            Phone.Tap("sendButton");
            // Without an account the send offers registration, and Yes opens it with the mobile
            // typed here, shown formatted.
            Phone.Tap("DialogAlertButtonYes");
            Assert.Equal("(11) 97654-3210", Text("mobile_number_edit_text"));

            Phone.Type("cpf_cnpj_edit_text", "60417395884");
            Phone.Type("customer_number_edit_text", "7000000303");
            var screen = Phone.Tap("register_button");

            Assert.Equal("Cadastro realizado com sucesso.", Phone.LastToast);
            Assert.Contains("title: Contato", screen);
            // After registering, the contact screen is back on top with no dialog left in the
            // dump.
            Assert.DoesNotContain("-- dialog", screen);
            Assert.Empty(Phone.Crashes);
        }
    }
}
