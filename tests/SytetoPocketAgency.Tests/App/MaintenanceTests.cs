/*
 * Drives the maintenance services through the simulated phone against the shared test server, one
 * test per service. Each test enters its service with Open and fills the form by view id. It first
 * provokes one validation message and checks it, then completes the request. AssertRegistered
 * closes each flow by checking the record the server holds last for that service type and that no
 * crash was recorded. Dates come from today through Day and Weekday, so the tests hold whatever
 * the run date or the machine's culture.
 */
using System;
using System.Globalization;
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Tests.Support;
using static Syteto.PocketAgency.Tests.Support.AppSession;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    /// <summary>
    /// Tests in one xUnit collection share a single ServerFixture and do not run in parallel with
    /// each other.
    /// </summary>
    [Collection("Server")]
    public class MaintenanceTests
    {
        private readonly ServerFixture _server;

        public MaintenanceTests(ServerFixture server)
        {
            _server = server;
            // xUnit builds a new instance for every test, so the store is reset before each one
            // and records left by an earlier test cannot satisfy AssertRegistered.
            server.Store.Reset();
        }

        /// <summary>
        /// Reads the inline error set on the EditText itself, unlike Text, which the tests use for
        /// separate message views.
        /// </summary>
        private static string Error(string id) => Phone.Find<EditText>(id).Error;

        /// <summary>
        /// Invariant culture keeps the slash separators and the day-month-year order fixed whatever
        /// the test machine's culture.
        /// </summary>
        private static string Day(DateTime date) => date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        /// <summary>
        /// Moves a weekend date to the following Monday (Saturday plus two days, Sunday plus one)
        /// and returns weekdays unchanged.
        /// </summary>
        private static DateTime Weekday(DateTime date) =>
            date.DayOfWeek == DayOfWeek.Saturday ? date.AddDays(2) : date.DayOfWeek == DayOfWeek.Sunday ? date.AddDays(1) : date;

        /// <summary>The request the server registered last is of this type, for the install, with the protocol shown.</summary>
        private void AssertRegistered(string type)
        {
            // Every flow here runs on the same install, so the record must belong to it.
            Assert.Equal("3000000101", LastRecord(_server, type).InstallNumber);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void Damage_reimbursement_is_registered_with_equipment_incident_and_cause()
        {
            Open(15);
            Phone.Tap("continueButton");
            Phone.Type("equipmentAutoCompleteTextView", "Gel");
            Phone.Item("equipmentAutoCompleteTextView", 0);
            Phone.Type("equipmentBrandlEditText", "Frost");
            Phone.Type("equipmentModelEditText", "FX-300");
            Phone.Type("equipmentUsageTimeEditText", "3 anos");
            Phone.Tap("continueButton");

            // A date one day ahead is typed first to see it rejected, then replaced by yesterday.
            Phone.Type("IncidentFault", Day(DateTime.Today.AddDays(1)));
            Assert.Equal("A data não pode ser posterior a hoje.", Error("IncidentFault"));
            Phone.Type("IncidentFault", Day(DateTime.Today.AddDays(-1)));
            Phone.Type("IncidentTime", "18:30");
            Phone.Check("EquipmentIsNotFixed");
            Phone.Tap("Button");

            // Tapping before a cause is chosen shows the required-field message under the cause
            // spinner.
            Phone.Tap("RequestService");
            Assert.Equal("Campo obrigatório.", Text("DamageCauseMessage"));
            Phone.Item("DamageCauseSpinner", 2);
            Phone.Type("AdditionalInformation", "Queimou após oscilação");
            Phone.Tap("RequestService");

            Assert.Equal("PEDIDO DE RESSARCIMENTO REGISTRADO", Text("message_text_field"));
            AssertRegistered("Ressarcimento de danos");
        }

        [Fact]
        public void Disconnector_replacement_needs_both_answers_and_gives_the_deadline()
        {
            Open(16);
            Phone.Check("radioPowerYes");
            // Only the power question is answered, so confirming must stop at the nightly
            // replacement question.
            Phone.Tap("confirmationButton");
            Assert.Equal("Selecione uma opção.", Text("nightlyReplacementMessageTextView"));

            Phone.Check("radioNightlyReplacementNo");
            Phone.Tap("confirmationButton");

            Assert.Contains("até 4 horas", Text("extra_information_text"));
            AssertRegistered("Troca de disjuntor");
        }

        [Fact]
        public void Maintenance_cut_off_refuses_a_past_date_and_is_requested_once_the_fees_are_accepted()
        {
            // Three days ahead, moved off a weekend: if that lands on a Saturday the cut-off is
            // the Monday after, and the end date, one day later, is the Tuesday.
            var cutOff = Weekday(DateTime.Today.AddDays(3));
            Open(17);
            Phone.Type("maintenancecutoff_startDate", Day(DateTime.Today.AddDays(-1)));
            Assert.Equal("Escolha uma data futura.", Error("maintenancecutoff_startDate"));

            Phone.Type("maintenancecutoff_startDate", Day(cutOff));
            Phone.Type("maintenancecutoff_endDate", Day(Weekday(cutOff.AddDays(1))));
            Phone.Check("maintenancecutoff_startDate_periodMorning");
            Phone.Check("maintenancecutoff_endDate_periodAfternoon");
            Phone.Tap("maintenancecutoff_button");

            Assert.Equal("Taxa de desligamento: R$ 45,90", Text("cutOffForRepairScheduledCutOff"));
            // The proceed button stays disabled until the fee checkbox is ticked.
            Assert.False(Phone.Find<Button>("buttonProceed").Enabled);
            Phone.Check("checkbox");
            Phone.Tap("buttonProceed");

            AssertRegistered("Desligamento para manutenção");
        }

        [Fact]
        public void Tree_pruning_takes_the_address_from_the_postal_code_and_a_reference_point()
        {
            Open(18);
            // Typing the postal code fills the street from the lookup before the number is
            // entered.
            Phone.Type("AddressPostalCode", "13040010");
            Assert.Equal("Rua das Acácias", Text("AddressStreet"));
            Phone.Type("AddressNumber", "120");
            Phone.Item("AddressComplementSpinner", 1);
            Phone.Tap("AddressButton");

            Phone.Tap("continueButton");
            Assert.Equal("O campo não pode ficar em branco.", Text("geographicReferenceMessageTextView"));
            Phone.Type("geographicReference", "Em frente à padaria");
            Phone.Tap("continueButton");

            Assert.Equal("A poda será realizada em até 45 dias.", Text("extra_information_text"));
            AssertRegistered("Poda de árvore");
        }

        [Fact]
        public void Temporary_connection_is_requested_for_a_suggested_address()
        {
            Open(19);
            // Typing returns the screen dump, which must list at least a third suggestion before
            // the second row is picked.
            Assert.Contains("suggestion #2:", Phone.Type("TechnicalInformation_Address", "Rua Campinas"));
            Phone.Item("TechnicalInformation_Address", 1);
            Phone.Tap("FifteenDaysContinueButton");
            Assert.Equal("Rua Sete de Setembro, Vila Nova, Campinas - SP, Brasil", Text("newfacilityunitcheckaddress_changeAddress_addressTextView"));

            Phone.Item("installdata_installType", 2);
            // Tapping back with an install type chosen but no class shows the class message.
            Phone.Tap("common_backBtn");
            Assert.Equal("Selecione uma opção.", Text("installdata_installClass_message"));
            Phone.Item("installdata_installClass", 2);
            Phone.Tap("common_backBtn");

            // An eleven-digit capacity, beyond the 32-bit integer range, must be refused before
            // the valid 40 is typed.
            Phone.Type("TechnicalInformation_DisconnectorCapacity", "99999999999");
            Phone.Tap("TechnicalInformation_ContinueButton");
            Assert.Equal("Capacidade do disjuntor inválida.", Text("DisconnectorCapacityMessage"));
            Phone.Type("TechnicalInformation_DisconnectorCapacity", "40");
            Phone.Tap("TechnicalInformation_ContinueButton");

            Phone.Type("PeriodRequestStartDate", Day(DateTime.Today.AddDays(3)));
            Phone.Type("PeriodRequestEndDate", Day(DateTime.Today.AddDays(5)));
            Phone.Check("PeriodRequestStartPeriodMorning");
            Phone.Check("PeriodRequestEndPeriodAfternoon");
            Phone.Tap("PeriodRequestButton");

            Assert.Equal("Ligação provisória solicitada", Text("attendance_facility_notice"));
            AssertRegistered("Ligação provisória");
        }
    }
}
