/*
 * Drives managers with their real HTTP providers against the in-process server that ServerFixture
 * runs, so each test covers the route, the request and the reading of the answer. The constructor
 * resets the server's store, so each test starts from the same data whatever earlier tests in the
 * "Server" collection wrote. The last test stops the server to see how a refused connection
 * reaches the caller, then starts it again for the rest.
 */
using System;
using System.Linq;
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
        private readonly ServerFixture _server;

        public ServerRouteTests(ServerFixture server)
        {
            _server = server;
            // xUnit builds a new instance for each test, so this reset runs before every one.
            _server.Store.Reset();
        }

        /// <summary>
        /// The data set's customer whose account the facility and debt calls use.
        /// </summary>
        private static Account Maria() => new Account { CustomerId = "7000000101", CpfCnpj = "31846207517", MobileNumber = "11987654321", FirstName = "Maria", LastName = "Aparecida Souza" };

        private static Install Install(string id) => new Install { Id = id };

        [Fact]
        public async Task Facilities_come_with_their_account_and_extra_information()
        {
            var manager = new FacilityManager(new MemoryFacilityDatabase(), new FacilityProvider(), new MemoryBlockageDatabase());

            // Found by CPF alone, the account comes back with its customer number filled in from
            // the server.
            var byCpf = await manager.GetFaciltyByAccountAndInstallNumber(new Account { CpfCnpj = "31846207517" }, "3000000102");

            Assert.Equal("7000000101", byCpf.Item1.CustomerId);
            Assert.True(byCpf.Item2.IsRural);
            Assert.Equal(2, (await manager.GetFacilitiesAsync(Maria())).Count());
            // Night irrigation is set for one install and not the other, so the flag is read from
            // the answer rather than defaulted.
            Assert.True((await manager.GetInstallAdditionalData("3000000102")).NightlyIrrigation);
            Assert.False((await manager.GetInstallAdditionalData("3000000101")).NightlyIrrigation);
        }

        [Fact]
        public async Task Addresses_by_postal_code_and_address_types()
        {
            var manager = new AddressManager(new AddressProvider());

            // A masked postal code is accepted; this one answers with two entries on the same
            // street.
            var streets = await manager.GetAddressByPostalCode("13015-000");
            Assert.Equal(2, streets.Count);
            Assert.All(streets, s => Assert.Equal("Rua Barão de Jaguara", s.Street));
            // An unknown postal code arrives as a field error named AddressPostalCode inside an
            // AggregateException, the same shape the validators throw.
            var unknown = await Assert.ThrowsAsync<AggregateException>(() => manager.GetAddressByPostalCode("99999-999"));
            Assert.Equal("AddressPostalCode", ((ArgumentException)unknown.InnerException).ParamName);
            Assert.Contains("Avenida", await manager.GetAddressTypes());
        }

        [Fact]
        public async Task Push_registration_and_receipt_reach_the_server()
        {
            // The device identifier is made before registering, so the server's push table can be
            // looked up by it.
            var devices = new DeviceIdentifierDatabase(new MemoryDatabase<string>());
            var device = devices.Get();
            var manager = new PushNotificationManager(devices, new PushNotificationProvider(), new MemoryGCMIdDatabase());

            await manager.Register("APA91b-registro");
            await manager.NotifyPushReceivid(42, "11987654321");

            // The server keys push registrations by the device identifier as text.
            Assert.Equal("APA91b-registro", _server.Store.Push[device.ToString()]);
            Assert.Equal(new PushReceipt(42, "11987654321"), Assert.Single(_server.Store.Received));
        }

        [Fact]
        public async Task Server_down_reaches_the_caller_as_no_connectivity()
        {
            var manager = new DebtManager(new DebtProvider(), new MemoryPaymentInformationDatabase());

            // Restarting in finally keeps the server up for later tests even when the assertion
            // fails.
            await _server.StopAsync();
            try
            {
                // A failed connection reaches the manager's caller as NoConnectivityException.
                await Assert.ThrowsAsync<NoConnectivityException>(() => manager.GetDebtAsync(Maria(), Install("3000000101"), false));
            }
            finally
            {
                await _server.StartAsync();
            }
        }
    }
}
