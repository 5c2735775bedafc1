/*
 * Holds a customer id, an email, the target Install and an IsResendMail flag.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class SendValidationCodeRequest
    {
        public string CustomerId { get; set; }

        public string EMail { get; set; }

        public Install Install { get; set; }

        public bool IsResendMail { get; set; }
    }
}
