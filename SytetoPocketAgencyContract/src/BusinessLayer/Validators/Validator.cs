/*
 * Extension method that tests a string against an email pattern, allowing either domain labels or
 * a bracketed numeric address.
 */
using System.Text.RegularExpressions;

namespace Syteto.PocketAgency.Core.BusinessLayer.Validators
{
    public static class Validator
    {
        public static bool IsValidEmail(this string strIn)
        {
            return Regex.IsMatch(strIn,
                      @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }
    }
}
