/*
 * Registers power readings for an installation through the same endpoint constant the outage
 * provider uses. Each public method builds a ticket from the account, the installation and the
 * reading or readings. It then hands the URI, the ticket, the installation and a send callback to
 * the inherited ActionAsync. The callback posts the ticket and wraps any C2M2Exception in the
 * returned PowerMeasurement instead of throwing it, so callers must check the result for errors;
 * other exception types still propagate.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Service;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Http.Providers
{
    public class PowerMeasurementProvider : AttendanceProvider, IPowerMeasurementProvider
    {
        public PowerMeasurementProvider()
        {
           
        }

        public Task<PowerMeasurement> RegisterPowerMeasurement(Account account, Install facility, int measure)
        {
            var uri = CreateUri(Constants.PowerOutageApi);
            var attendance = TicketFactory.PowerMesuarement(account, facility, measure);
            return ActionAsync<PowerMeasurement, Ticket, Install>(uri, attendance, facility, SendPowerMeasurement);
        }

        /// <summary>
        /// Takes two readings instead of one and builds its ticket with the nightly-irrigation
        /// factory method; the URI and the error handling match the single-reading path.
        /// </summary>
        public Task<PowerMeasurement> RegisterPowerMeasurementNightlyIrrigation(Account account, Install facility, int measureOne, int measureTwo)
        {
            var uri = CreateUri(Constants.PowerOutageApi);
            var attendance = TicketFactory.NightlyIrrigationPowerMeasurement(account, facility, measureOne, measureTwo);
            return ActionAsync<PowerMeasurement, Ticket, Install>(uri, attendance, facility, SendNightlyIrrigationPowerMeasurement);
        }
						
        private async Task<PowerMeasurement> PostPowerMeasurement(Uri uri, Ticket attendance, Install facility)
        {
            try
            {
		return await PostAsync<Ticket, PowerMeasurement>(uri, attendance);
            }
            catch (C2M2Exception ex)
            {
                return new PowerMeasurement(ex);
            }
        }
				
	private Task<PowerMeasurement> SendPowerMeasurement(Uri uri, Ticket attendance, Install facility)
        {
            return PostPowerMeasurement(uri, attendance, facility);
        }
        /// <summary>
        /// Works exactly like SendPowerMeasurement, so only the ticket's content tells the two
        /// kinds of reading apart.
        /// </summary>
        private Task<PowerMeasurement> SendNightlyIrrigationPowerMeasurement(Uri uri, Ticket attendance, Install facility)
        {
            return PostPowerMeasurement(uri, attendance, facility);
        }
	}

}
