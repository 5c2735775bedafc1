/*
 * Holds a customer id, an MSISDN and an open string dictionary for any additional key-value
 * details.
 */
using System.Collections.Generic;

namespace Torbevan.C2M2.Data.Model
{
    public class Ticket
    {
        public string CustomerId { get; set; }
        
        public string MSISDN { get; set; }
        
        public IDictionary<string, string> ExtraInformation { get; set; }
    }
}
