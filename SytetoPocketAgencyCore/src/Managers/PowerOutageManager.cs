/*
 * Registers a power-outage report for an account and facility through an injected provider. The
 * returned PowerOutage then goes through a one-item assertion list before it is handed back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Assertions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Managers
{
    public class PowerOutageManager : IPowerOutageManager
    {
        private readonly IPowerOutageProvider _powerOutageProvider;
        private readonly IEnumerable<IAssertion<PowerOutage>> _powerOutageAssertion;

        public PowerOutageManager(IPowerOutageProvider powerOutageProvider)
        {
            // Holds only an AttendanceAssertion; Assert applies every entry in order.
            _powerOutageAssertion = new List<IAssertion<PowerOutage>>
            {
                new AttendanceAssertion<PowerOutage>()
            };
            _powerOutageProvider = powerOutageProvider;
        }

        public async Task<PowerOutage> RegisterPowerOutageAsync(Account account, Install facility)
        {
            var attendance = await _powerOutageProvider.RegisterAttendance(account, facility);

            // The result is asserted before it is returned, so callers receive it only after the
            // check has run.
            Assert(attendance);

            return attendance;
        }

        private void Assert(PowerOutage powerOutage)
        {
            foreach (var assertion in _powerOutageAssertion)
            {
                assertion.Assert(powerOutage);
            }
        }
    }
}
