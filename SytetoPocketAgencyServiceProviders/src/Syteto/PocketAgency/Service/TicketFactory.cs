/*
 * Builds Ticket objects for meter readings, nightly irrigation readings and power outages. Each
 * public method starts from CreateTicket, which copies the customer id and mobile number and seeds
 * ExtraInformation with the install id and a service type code. Each method then adds any reading
 * values as strings.
 */
using System.Collections.Generic;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service
{
    public static class TicketFactory
    {
        /// <summary>
        /// Reads members of account and facility directly, so neither may be null. Returns a fresh
        /// dictionary per ticket, so the keys the callers add never reach other tickets.
        /// </summary>
        private static Ticket CreateTicket(Account account, Install facility, string code)
        {
            return new Ticket()
            {
                CustomerId = account.CustomerId,
                MSISDN = account.MobileNumber,
                ExtraInformation = new Dictionary<string, string>
                {
                    { "installNumber", facility.Id },
                    { "serviceType", code }
                }
            };
        }


        public static Ticket PowerMesuarement(Account account, Install facility, int measure)
        {
            var ticket = CreateTicket(account, facility, "READING");
            // Dictionary.Add throws on a duplicate key, so reading keys must differ from the
            // seeded installNumber and serviceType. For example, a measure of 1234 is stored as
            // "1234".
            ticket.ExtraInformation.Add("readingNumber", measure.ToString());

            return ticket;
        }

        public static Ticket PowerOutage(Account account, Install facility)
        {
            return CreateTicket(account, facility, "BLACKOUT");
        }

        public static Ticket NightlyIrrigationPowerMeasurement(Account account, Install facility, int measure, int nightlyMeasure)
        {
            var ticket = CreateTicket(account, facility, "NIGHTLY_IRRIGATION");
            ticket.ExtraInformation.Add("readingNumber", measure.ToString());
            // Stores both readings under separate keys, using the current culture's integer
            // formatting like the single reading.
            ticket.ExtraInformation.Add("nightlyReadingNumber", nightlyMeasure.ToString());

            return ticket;
        }
    }
}
