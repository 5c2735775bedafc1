/*
 * Registers a power outage for an installation. A ticket built from the account and the
 * installation goes, with the outage endpoint URI, to the inherited ActionAsync. Its callback
 * posts the ticket and turns a C2M2Exception into the returned PowerOutage rather than throwing.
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
    public class PowerOutageProvider : AttendanceProvider, IPowerOutageProvider
    {
        public PowerOutageProvider() : base()
        {
        }


        public Task<PowerOutage> RegisterAttendance(Account account, Install facility)
        {
            var uri = CreateUri(Constants.PowerOutageApi);
            var attendance = TicketFactory.PowerOutage(account, facility);
            return ActionAsync<PowerOutage, Ticket, Install>(uri, attendance, facility, SendPowerOutage);
        }

        /// <summary>
        /// This public overload posts an already-built ticket to the given URI, skipping the ticket
        /// factory; exception types other than C2M2Exception propagate to the caller.
        /// </summary>
        public async Task<PowerOutage> RegisterAttendance(Uri uri, Ticket attendance, Install facility)
        {
            try
            {
				return await PostAsync<Ticket, PowerOutage>(uri, attendance);
            }
            catch(C2M2Exception ex)
            {
                return new PowerOutage(ex);
            }
        }
		
		private Task<PowerOutage> SendPowerOutage(Uri uri, Ticket attendance, Install facility)
        {
            return RegisterAttendance(uri, attendance, facility);
        }
    }

    
}
