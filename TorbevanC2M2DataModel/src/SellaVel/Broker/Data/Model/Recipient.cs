/*
 * One destination number of a Message with its own status, tied to that message by both the
 * MessageId key and the Message reference.
 */
namespace SellaVel.Broker.Data.Model
{
    public class Recipient
    {
        public virtual Message Message { get; set; }
        public int RecipientId { get; set; }
        public int MessageId { get; set; }
        public string MSISDN { get; set; }
        public string Status { get; set; }


        /// <summary>
        /// Sets only the MessageId key, so the Message reference stays null and RecipientId stays
        /// 0.
        /// </summary>
        public static Recipient Create(string msisdn, string status, int messageId)
        {
            return new Recipient()
            {
                MSISDN = msisdn,
                Status = status,
                MessageId = messageId
            };
        }
    }
}
