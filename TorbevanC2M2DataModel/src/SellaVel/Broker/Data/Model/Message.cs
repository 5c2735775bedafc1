/*
 * Message holds ids, body, timestamps, status, type and SMS fallback settings, and links
 * one-to-many to Recipient through RecipientCollection on this side and MessageId on the other.
 */
using System;
using System.Collections.Generic;

namespace SellaVel.Broker.Data.Model
{
    public class Message
    {
        public int MessageId { get; set; }
        public string ExternalMessageId { get; set; }
        public int UserId { get; set; }
        public string Body { get; set; }
        public DateTime Time { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Expiration { get; set; }
        public string Status { get; set; }
        public string MessageType { get; set; }
        public bool SMSFallback { get; set; }
        public int? FallbackReferer { get; set; }
        public virtual ICollection<Recipient> RecipientCollection { get; set; }

        /// <summary>
        /// Time and Created come from two separate DateTime.Now calls, so both are local time and
        /// may differ by a tick. The recipient list starts empty rather than null, so callers can
        /// add to it at once.
        /// </summary>
        public static Message Create(string msisdn, int idApplication, DateTime creationDate, DateTime lastUpdateDate)
        {
            return new Message
            {
                Time = DateTime.Now,
                Created = DateTime.Now,
                RecipientCollection = new List<Recipient>()
            };
        }
    }
}
