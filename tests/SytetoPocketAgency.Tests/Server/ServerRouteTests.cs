using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Core.Managers;
using Syteto.PocketAgency.Http.Providers;
using Syteto.PocketAgency.Persistence;
using Syteto.PocketAgency.Server;
using Syteto.PocketAgency.Tests.Support;
using Torbevan.C2M2.Data.Model;
using Xunit;

namespace Syteto.PocketAgency.Tests.Server
{
    /// <summary>
    /// Each job goes manager (003) → provider (004) → HTTP → the stand-in server, which starts
    /// every test from data.json.
    /// </summary>
    [Collection("Server")]
    public class ServerRouteTests
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly ServerFixture _server;

        public ServerRouteTests(ServerFixture server)
        {
            _server = server;
            _server.Store.Reset();
        }

        private static Account Maria() => new Account { CustomerId = "7000000101", CpfCnpj = "31846207517", MobileNumber = "11987654321", FirstName = "Maria", LastName = "Aparecida Souza" };

        private static Install Install(string id) => new Install { Id = id };

        private static DateTime NextMonday()
        {
            var day = DateTime.Today.AddDays(1);
            while (day.DayOfWeek != DayOfWeek.Monday)
                day = day.AddDays(1);
            return day;
        }

        private static AccountManager NewAccountManager(MemoryAccountDatabase accounts, DeviceIdentifierDatabase devices) =>
            new AccountManager(accounts, new AccountProvider(), new MemoryBlockageDatabase(), devices, new MemoryGCMIdDatabase());

        [Fact]
        public async Task Account_is_found_by_number_and_document_digits_and_updated()
        {
            var devices = new DeviceIdentifierDatabase(new MemoryDatabase<string>());
            var manager = NewAccountManager(new MemoryAccountDatabase(), devices);

            await manager.SaveAccountAsync(new Account { CustomerId = "7000000101", CpfCnpj = "318.462.075-17", MobileNumber = "11976543210" });

            var saved = await manager.GetAccountAsync();
            Assert.Equal("Maria", saved.FirstName);
            Assert.Equal(new[] { "3000000101", "3000000102" }, saved.Installs.Select(i => i.Id));
            var onServer = _server.Store.Customer("7000000101");
            Assert.Equal("11976543210", onServer.MobileNumber);
            Assert.Equal(devices.Get(), onServer.DeviceIdentifier);
        }

        [Fact]
        public async Task Unknown_customer_reaches_the_caller_as_an_invalid_customer_number()
        {
            var accounts = new MemoryAccountDatabase();
            var manager = NewAccountManager(accounts, new DeviceIdentifierDatabase(new MemoryDatabase<string>()));

            // Maria's customer number with another customer's CPF.
            var error = await Assert.ThrowsAsync<AggregateException>(() =>
                manager.SaveAccountAsync(new Account { CustomerId = "7000000101", CpfCnpj = "60417395884", MobileNumber = "11987654321" }));

            Assert.Equal("CustomerNumber", ((ArgumentException)error.InnerException).ParamName);
            Assert.Null(await manager.GetAccountAsync());
        }

        [Fact]
        public async Task Facilities_come_with_their_account_and_extra_information()
        {
            var manager = new FacilityManager(new MemoryFacilityDatabase(), new FacilityProvider(), new MemoryBlockageDatabase());

            var byCpf = await manager.GetFaciltyByAccountAndInstallNumber(new Account { CpfCnpj = "31846207517" }, "3000000102");

            Assert.Equal("7000000101", byCpf.Item1.CustomerId);
            Assert.True(byCpf.Item2.IsRural);
            Assert.Equal(2, (await manager.GetFacilitiesAsync(Maria())).Count());
            Assert.True((await manager.GetInstallAdditionalData("3000000102")).NightlyIrrigation);
            Assert.False((await manager.GetInstallAdditionalData("3000000101")).NightlyIrrigation);
        }

        [Fact]
        public async Task Debts_bills_duplicates_and_payment_notices()
        {
            var maria = Maria();
            var install = Install("3000000101");
            var manager = new DebtManager(new DebtProvider(), new MemoryPaymentInformationDatabase());

            var debts = await manager.GetDebtAsync(maria, install, true);
            Assert.Equal(new[] { "100102", "100103", "100104" }, debts.Debts.Select(d => d.BillId));
            Assert.All(debts.Debts, d => Assert.True(d.Validity < DateTime.Today));
            Assert.NotNull(debts.Protocol);
            Assert.Equal(4, (await manager.GetBillAsync(maria, install, false)).Debts.Length);

            var duplicate = await manager.GetDuplicateAsync(maria, install, debts.Debts[0]);
            Assert.Equal(48, string.Concat(duplicate.BarCode).Length);
            Assert.StartsWith("%PDF", await Http.GetStringAsync(duplicate.DownloadUrl));
            Assert.StartsWith("%PDF", await Http.GetStringAsync((await manager.GetAnnualAcquittance(maria, install)).DownloadUrl));

            Assert.NotNull((await manager.NotifyPaid(maria, install, DateTime.Today, debts.Debts[0])).Protocol);
            await Assert.ThrowsAsync<BillAlreadyNotifiedException>(() => manager.NotifyPaid(maria, install, DateTime.Today, debts.Debts[0]));
            Assert.Equal(2, (await manager.GetDebtAsync(maria, install, false)).Debts.Length);

            var bakery = new Account { CustomerId = "7000000202", CpfCnpj = "47251963000121" };
            await Assert.ThrowsAsync<NoPendingDebtsException>(() => manager.GetDebtAsync(bakery, Install("3000000201"), false));
        }

        [Fact]
        public async Task Due_date_and_bill_by_email_changes_are_kept()
        {
            var maria = Maria();
            var install = Install("3000000101");
            var manager = new ContractManager(new ContractProvider(), new MemoryBlockageDatabase());

            Assert.Equal(10, (await manager.GetDueDatesAsync(maria, install)).DueDateDays.Single(d => d.IsCurrent).Day);
            Assert.NotNull((await manager.RegisterDueDateChangeAsync(maria, install, 20)).Protocol);
            Assert.Equal(20, (await manager.GetDueDatesAsync(maria, install)).DueDateDays.Single(d => d.IsCurrent).Day);
            await Assert.ThrowsAsync<DueDateRecentlyChangedException>(() => manager.RegisterDueDateChangeAsync(maria, install, 25));

            await manager.SendValidationCode(maria, install, "maria@trabalho.com.br");
            var wrong = await Assert.ThrowsAsync<AggregateException>(() => manager.ChangeBillByEmail(maria, install, "maria@trabalho.com.br", true, "ABCDEF"));
            Assert.Equal("ConfirmationCodeInvalid", ((ArgumentException)wrong.InnerException).ParamName);
            await manager.ChangeBillByEmail(maria, install, "maria@trabalho.com.br", true, _server.Store.Codes["7000000101/3000000101"]);

            var info = await manager.GetBillByEmailInfo(maria, install);
            Assert.True(info.BillByEmailStatus);
            Assert.Equal("maria@trabalho.com.br", info.Email);
        }

        [Fact]
        public async Task Delivery_address_id_card_and_contract_cancellation()
        {
            var maria = Maria();
            var install = Install("3000000101");
            var manager = new ContractManager(new ContractProvider(), new MemoryBlockageDatabase());

            await manager.ChangeAddress(maria, install, null, new AddressDetailed { Street = "Rua Barão de Jaguara", Number = "850", Neighborhood = "Centro", City = "Campinas", State = "SP", Zipcode = "13015-000" });
            Assert.Equal("Rua Barão de Jaguara 850, Centro, Campinas - SP", await manager.GetDeliveryAddress(maria, install));

            await Assert.ThrowsAsync<AggregateException>(() => manager.VerifyIdCard(maria, install, "234567891", "SSP-RJ"));
            Assert.True(await manager.VerifyIdCard(maria, install, "23.456.789-1", "SSP/SP"));

            // 100 kWh since the last reading (15230) at 0,89 a kWh.
            var cancellation = await manager.RegisterContractCancellation(maria, install, "234567891", "SSP-SP", "15330", true);
            Assert.Equal(89f, cancellation.Value);
            Assert.StartsWith("%PDF", await Http.GetStringAsync(cancellation.DuplicateBill.DownloadUrl));
        }

        [Fact]
        public async Task Maintenance_requests_get_their_own_protocols()
        {
            var maria = Maria();
            var install = Install("3000000102");
            var monday = NextMonday();
            var manager = new MaintenanceManager(new MaintenanceProvider());

            var disconnector = await manager.ReplaceDisconnector(maria, install, true, false);
            Assert.Equal(8, disconnector.DeadlineHours);
            Assert.Equal(45.90f, (await manager.ServicesFees(maria, install)).CutOffFee);
            var equipment = (await manager.GetEquipments()).Single(e => e.Type == "Geladeira");

            var protocols = new[]
            {
                disconnector.Protocol,
                (await manager.RequestCutOff(maria, install, monday, monday.AddDays(1))).Protocol,
                (await manager.DamageReimbursement(maria, install, equipment, "Frost Free", "Marca", "2 anos", DateTime.Now.AddDays(-1), false, "Queimou após a queda de energia", "Oscilação")).Protocol,
                (await manager.ChangeLocation(maria, install, "234567891", "SSP-SP")).Protocol,
                (await manager.TemporaryConnection(maria, install, new Contract.Models.TemporaryConnection { StarDate = monday, EndDate = monday.AddDays(3) })).Protocol,
                (await manager.RequestPruneTree(maria, install, new AddressDetailed { Street = "Estrada Municipal do Tanquinho", City = "Campinas", State = "SP" }, "Em frente à escola")).Protocol
            };
            Assert.Equal(6, protocols.Where(p => p != null).Distinct().Count());
            await Assert.ThrowsAsync<CutOffForRepairAlreadyRequested>(() => manager.RequestCutOff(maria, install, monday, monday.AddDays(1)));

            Assert.True(await manager.CallMe("Maria", "11987654321"));
            Assert.Equal("11987654321", Assert.IsType<CallMeRequest>(Assert.Single(_server.Store.Received)).MobileNumber);
        }

        [Fact]
        public async Task Requests_show_in_the_history_with_date_and_type()
        {
            var maria = Maria();
            var manager = new AttendanceManager(new AttendanceProvider(), new MemoryBlockageDatabase());

            var generated = await manager.GenerateProtocolByType(maria, "CONTRACT_CANCELLATION");
            Assert.StartsWith(DateTime.Today.ToString("yyyyMMdd"), generated.Protocol);

            IList<Attendance> history = (await manager.GetAttendanceHistoryAsync(maria)).Attendances;
            Assert.Equal(generated.Protocol, history[0].Protocol);
            Assert.Equal("Cancelamento de contrato", history[0].Type);
            // The 7, 15 and 30-day tabs: the new request and Maria's three earlier ones.
            Assert.Equal(new[] { 2, 3, 4 }, new[] { 7, 15, 30 }.Select(days => history.FilterAttendance((Filter)days, string.Empty).Count));

            Assert.True(await manager.ValidateDate(NextMonday(), "3000000101"));
            Assert.False(await manager.ValidateDate(NextMonday().AddDays(-1), "3000000101"));

            await new ContactManager(new AttendanceProvider()).SendMessage(maria,
                new Contact { Subject = "Fatura", Body = "Quando chega a fatura?", MobilePhone = "11987654321", Email = "maria.souza@exemplo.com.br" });
            Assert.Equal("Quando chega a fatura?", Assert.IsType<Contact>(Assert.Single(_server.Store.Received)).Body);
        }

        [Fact]
        public async Task Power_outage_twice_is_refused_as_in_progress_and_readings_are_checked()
        {
            var maria = Maria();
            var install = Install("3000000102");
            var outages = new PowerOutageManager(new PowerOutageProvider());
            var readings = new PowerMeasurementManager(new PowerMeasurementProvider());

            var outage = await outages.RegisterPowerOutageAsync(maria, install);
            var refused = await Assert.ThrowsAsync<AttendanceInProgressException>(() => outages.RegisterPowerOutageAsync(maria, install));
            Assert.Equal(outage.Protocol, refused.Protocol);

            // The last reading is 48210.
            await Assert.ThrowsAsync<IncompatibleAverageConsumptionException>(() => readings.RegisterPowerMeasurementAsync(maria, install, 48000));
            Assert.Equal(258.1f, (await readings.RegisterPowerMeasurementAsync(maria, install, 48500)).Value);
            var nightly = await readings.RegisterPowerMeasuremenNightyIrrigationtAsync(maria, install, 48600, 12100);
            Assert.Null(nightly.Code);
            Assert.NotNull(nightly.Protocol);
            await Assert.ThrowsAsync<Exception>(() => readings.RegisterPowerMeasuremenNightyIrrigationtAsync(maria, Install("3000000101"), 15300, 100));
        }

        [Fact]
        public async Task Addresses_by_postal_code_and_address_types()
        {
            var manager = new AddressManager(new AddressProvider());

            var streets = await manager.GetAddressByPostalCode("13015-000");
            Assert.Equal(2, streets.Count);
            Assert.All(streets, s => Assert.Equal("Rua Barão de Jaguara", s.Street));
            var unknown = await Assert.ThrowsAsync<AggregateException>(() => manager.GetAddressByPostalCode("99999-999"));
            Assert.Equal("AddressPostalCode", ((ArgumentException)unknown.InnerException).ParamName);
            Assert.Contains("Avenida", await manager.GetAddressTypes());
        }

        [Fact]
        public async Task Bar_code_comes_back_encrypted_for_the_bank()
        {
            var barcode = "836500000021031000990000000000000000000100102";

            var encrypted = await new BradescoCryptManager(new BradescoCryptProvider()).GetBarcodeEncryptedAsync(barcode);

            Assert.False(string.IsNullOrEmpty(encrypted));
            Assert.NotEqual(barcode, encrypted);
        }

        [Fact]
        public async Task Push_registration_and_receipt_reach_the_server()
        {
            var devices = new DeviceIdentifierDatabase(new MemoryDatabase<string>());
            var device = devices.Get();
            var manager = new PushNotificationManager(devices, new PushNotificationProvider(), new MemoryGCMIdDatabase());

            await manager.Register("APA91b-registro");
            await manager.NotifyPushReceivid(42, "11987654321");

            Assert.Equal("APA91b-registro", _server.Store.Push[device.ToString()]);
            Assert.Equal(new PushReceipt(42, "11987654321"), Assert.Single(_server.Store.Received));
        }

        [Fact]
        public async Task Server_down_reaches_the_caller_as_no_connectivity()
        {
            var manager = new DebtManager(new DebtProvider(), new MemoryPaymentInformationDatabase());

            await _server.StopAsync();
            try
            {
                await Assert.ThrowsAsync<NoConnectivityException>(() => manager.GetDebtAsync(Maria(), Install("3000000101"), false));
            }
            finally
            {
                await _server.StartAsync();
            }
        }
    }
}
