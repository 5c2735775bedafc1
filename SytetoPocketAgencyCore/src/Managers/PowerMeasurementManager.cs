/*
 * Registers single power readings and paired nightly-irrigation readings through an injected
 * provider, and checks each returned PowerMeasurement against a one-item assertion list before
 * returning it. Both registration methods call first and then assert, so a result reaches the
 * caller only after the assertion has run over it.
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
    public class PowerMeasurementManager : IPowerMeasurementManager
    {
        private readonly IPowerMeasurementProvider _powerMeasurementProvider;
        private readonly IEnumerable<IAssertion<PowerMeasurement>> _powerMeasurementAssertion;

        public PowerMeasurementManager(IPowerMeasurementProvider powerMeasurementProvider)
        {
            // Assert runs every entry of this list, which here holds one AttendanceAssertion,
            // created once per instance.
            _powerMeasurementAssertion = new List<IAssertion<PowerMeasurement>>
            {
                new AttendanceAssertion<PowerMeasurement>()
            };
            _powerMeasurementProvider = powerMeasurementProvider;
        }

        public async Task<PowerMeasurement> RegisterPowerMeasurementAsync(Account account, Install facility, int measure)
        {
            var attendance = await _powerMeasurementProvider.RegisterPowerMeasurement(account, facility, measure);

            Assert(attendance);

            return attendance;
        }

        public async Task<PowerMeasurement> RegisterPowerMeasurementNightlyIrrigationAsync(Account account, Install facility, int measureOne, int measureTwo)
        {
            // The two readings are forwarded in the order given, as measureOne and then
            // measureTwo.
            var attendance = await _powerMeasurementProvider.RegisterPowerMeasurementNightlyIrrigation(account, facility, measureOne, measureTwo);

            Assert(attendance);

            return attendance;
        }

        private void Assert(PowerMeasurement powerMeasurement)
        {
            // Each assertion in the list is applied to the same result, in list order.
            foreach (var assertion in _powerMeasurementAssertion)
            {
                assertion.Assert(powerMeasurement);
            }
        }
    }
}
