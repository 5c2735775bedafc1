/*
 * Tests customer registration, the services list and its search, and choosing or finding an
 * installation. It also covers the call-me request, deleting the stored account and the retry
 * offered while the server is down. Fragment reads the type name of the fragment shown by the
 * current activity, which tells apart screens sharing one activity. Other checks read views by id
 * or the activity type. The constructor resets the server store before each test, and each test
 * ends by asserting no crash was recorded.
 */
using System.Linq;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Android;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Tests.Support;
using static Syteto.PocketAgency.Tests.Support.AppSession;
using Torbevan.C2M2.Data.Model;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    [Collection("Server")]
    public class ProfileAndServicesTests
    {
        private readonly ServerFixture _server;

        public ProfileAndServicesTests(ServerFixture server)
        {
            _server = server;
            server.Store.Reset();
        }

        /// <summary>
        /// Only valid while the current activity is a BaseActivity; otherwise the cast throws.
        /// </summary>
        private static string Fragment() => ((BaseActivity)Phone.Current).GetCurrentFragment().GetType().Name;

        [Fact]
        public void Profile_registers_the_customer_from_the_first_start_and_the_menu_header_opens_it()
        {
            AppSession.Start();
            Phone.Tap("register_button");
            Assert.Equal("AccountScreen", Fragment());
            Assert.Contains("acima do seu nome", Phone.Tap("coach_mark_layout"));
            Phone.Back();

            // The first document number is rejected at the customer number field; only the
            // document is then retyped, so the customer number entered by Register is kept for the
            // second tap.
            AppSession.Register("60417395884", "7000000101");
            Assert.Equal("Número do cliente inválido.", Text("customer_number_edit_text_message"));

            Phone.Type("cpf_cnpj_edit_text", "31846207517");
            Phone.Tap("register_button");
            Assert.IsType<MainActivity>(Phone.Current);
            Assert.Equal("Maria Aparecida Souza", Phone.Current.FindViewById<TextView>(Resource.Id.Username).Text);

            Phone.Menu("home");
            Phone.Item("rightMenuListView", 0);
            Assert.IsType<ProfileActivity>(Phone.Current);
            Assert.Equal("maria.souza@exemplo.com.br", Text("email_edit_text"));
            // The same form opens as the profile, prefilled, with its button relabelled for an
            // update.
            Assert.Equal("Atualizar cadastro", Text("register_button"));
            Phone.Back();
            Assert.IsType<MainActivity>(Phone.Current);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Services_list_shows_every_service_filters_them_and_asks_for_the_account_first()
        {
            AppSession.Start();
            // Back from the first start gives the full services list, whose dump is searched for
            // its row count and last rows.
            var list = Phone.Back();
            Assert.Contains("AttendanceListView [ListView] 22 rows", list);
            Assert.Contains("#20: Quitação anual de débitos", list);

            Phone.Menu("action_search");
            Assert.Contains("Nenhum resultado encontrado.", Phone.Type("search_src_text", "xyzw"));
            // The search ignores accents: debito matches the accented title, now at row 2 of the
            // filtered list.
            Assert.Contains("#2: Quitação anual de débitos", Phone.Type("search_src_text", "debito"));
            Phone.Back();
            Assert.Contains("#21: Ligue para mim", Phone.Back());

            Phone.Menu("action_search");
            Assert.Contains("AttendanceListView [ListView] 9 rows", Phone.Type("search_src_text", "fatura"));
            Phone.Item("AttendanceListView", 1);
            // A bill service needs an account first; after Register the same service goes on to
            // the installation choice.
            Assert.Equal("AccountScreen", Fragment());

            var screen = AppSession.Register("31846207517", "7000000101");
            Assert.Equal("FacilityScreen", Fragment());
            Assert.Contains("#0: Escolha a instalação | Segunda via de fatura", screen);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Installation_choice_searches_keeps_the_default_first_and_finds_another_address()
        {
            AppSession.StartRegistered();
            Phone.Item("AttendanceListView", 1);
            Phone.Menu("action_filter");
            // Filtering by 102 lists three rows; row 1 is the matching install, whose address the
            // debt screen then shows.
            Assert.Contains("facility_list [ListView] 3 rows", Phone.Type("search_src_text", "102"));
            Phone.Item("facility_list", 1);
            Assert.Equal("DebtScreen", Fragment());
            Assert.StartsWith("Estrada Municipal do Tanquinho", Text("addres_text"));

            Phone.Back();
            Phone.Back();
            // Reopening the service lists the install chosen before at row 1.
            Assert.Contains("#1: 3000000102", Phone.Item("AttendanceListView", 1));

            // Row 3 opens the request screen for finding an installation that is not listed.
            Phone.Item("facility_list", 3);
            Assert.IsType<FacilityRequestScreen>(Phone.Current);
            Phone.Item("tabs", 1);
            Phone.Type("customerNumberEditText", "7000000101");
            Phone.Tap("facilityRequestButton");
            // The installation number is still empty, so the request is refused on that field.
            Assert.Equal("Campo obrigatório.", Text("installationNumberMessage"));
            Phone.Tap("installationCoachMarkLayout");
            Assert.IsType<InstallationNumberCoachMarkActivity>(Phone.Current);
            Phone.Back();
            Phone.Back();

            Phone.Type("installationNumberEditText", "3000000101");
            // With both numbers the search returns the installation list, this time with the first
            // install at row 1.
            Assert.Contains("facility_list [ListView] 3 rows", Phone.Tap("facilityRequestButton"));
            Phone.Item("facility_list", 1);
            Assert.Equal("DebtScreen", Fragment());
            Assert.StartsWith("Rua das Acácias, 120", Text("addres_text"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Call_me_sends_the_name_and_mobile_and_shows_the_finished_screen()
        {
            AppSession.StartRegistered();
            Phone.Tap("CallMeButton");
            Assert.Equal("(11) 98765-4321", Text("TelEditText"));
            // The name is cleared so the first continue fails.
            Phone.Type("NameEditText", "");
            Phone.Tap("BtnContinue");
            Assert.Equal("Campo obrigatório.", Text("NameMessage"));

            Phone.Type("NameEditText", "Maria Souza");
            Phone.Tap("BtnContinue");
            Assert.Equal("FinishedAttendanceScreen", Fragment());
            Assert.Equal("Você receberá nossa ligação em até 4 horas.", Text("extra_information_text"));
            // Single also proves the refused first attempt sent nothing to the server.
            var sent = _server.Store.Received.OfType<CallMeRequest>().Single();
            Assert.Equal(("Maria Souza", "(11) 98765-4321"), (sent.Name, sent.MobileNumber));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Reset_deletes_the_stored_account()
        {
            AppSession.StartRegistered();
            Phone.Menu("home");
            // Show returns the dump of the open menu, checked for the delete row before it is
            // tapped.
            Assert.Contains("#6: Excluir dados", Phone.Show());
            Phone.Item("rightMenuListView", 6);
            Phone.Tap("ResetButton");
            Assert.Equal("Dados excluídos", Phone.LastToast);

            Phone.Menu("home");
            Phone.Item("rightMenuListView", 1);
            // With the account deleted, a service needing it opens the account screen again with
            // an empty document field.
            Phone.Item("AttendanceListView", 1);
            Assert.Equal("AccountScreen", Fragment());
            Assert.Equal("", Text("cpf_cnpj_edit_text"));
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void A_request_with_the_server_down_offers_a_retry_that_loads_the_screen()
        {
            AppSession.StartRegistered();
            // The service is opened while the server is down, so the retry button is shown; it is
            // tapped after the server is back and loads the install list.
            _server.WhileDown(() =>
            {
                Phone.Item("AttendanceListView", 1);
                Assert.NotNull(Phone.Find("RetryButton"));
            });
            Assert.Contains("#1: 3000000101", Phone.Tap("RetryButton"));

            // Finding another address with the server down offers the retry as well.
            Phone.Item("facility_list", 3);
            Phone.Type("customerNumberEditText", "31846207517");
            Phone.Type("installationNumberEditText", "3000000101");
            _server.WhileDown(() =>
            {
                Phone.Tap("facilityRequestButton");
                Assert.NotNull(Phone.Find("RetryButton"));
            });
            Phone.Tap("RetryButton");
            // After the retry the request is tapped again and returns the list.
            Assert.Contains("facility_list [ListView] 3 rows", Phone.Tap("facilityRequestButton"));
            Assert.Empty(Phone.Crashes);
        }
    }
}
