/*
 * Wraps an e-mail string. The static checks accept only a non-empty string that passes
 * IsValidEmail, and ToString gives an empty string for null.
 */
using Syteto.PocketAgency.Core.BusinessLayer.Validators;

namespace Syteto.PocketAgency.Contract.Models
{
    /// <summary>
    /// E-mail address; its rule is Validator.IsValidEmail.
    /// </summary>
    public class Email
    {
        private readonly string _value;

        public Email(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value ?? string.Empty;
        }

        public static bool IsNullOrEmpty(string email)
        {
            return string.IsNullOrEmpty(email);
        }

        public static bool IsValid(string email)
        {
            // The empty check runs first, so IsValidEmail never gets null or an empty string.
            return !IsNullOrEmpty(email) && email.IsValidEmail();
        }

        public static bool IsNullOrInvalid(string email)
        {
            return !IsValid(email);
        }
    }
}
