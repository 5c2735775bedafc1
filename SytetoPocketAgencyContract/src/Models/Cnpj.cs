/*
 * Holds a CNPJ as digits only; TryParse checks the digits before building one, while the
 * constructor accepts any text and just strips non-digits.
 */
using System;
using Syteto.PocketAgency.Contract.Extensions;
using System.Linq;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
    public class Cnpj
    {
        private string _value;

        public string Value
        {
            get { return _value; }
        }

        public Cnpj(string value)
        {
			_value = Mask.Clear(value);
        }

        public static bool TryParse(string value, out Cnpj cnpj)
        {
            cnpj = null;

            if (String.IsNullOrWhiteSpace(value))
                return false;

            if (!IsValid(Mask.Clear(value)))
                return false;

            cnpj = new Cnpj(value);
            return true;
        }

        /// <summary>
        /// Expects digits only, because Convert.ToInt32 throws FormatException for any other
        /// character; a match needs 14 digits, not all alike, whose last two equal the weighted
        /// check digits.
        /// </summary>
        public static bool IsValid(string value)
        {
            int[] digits, soma = new int[2];

            digits = value.ToCharArray().Select(c => Convert.ToInt32(c.ToString())).ToArray();

            if (digits.Length != 14)
                return false;

            if (value.AreAllCharsSame())
                return false;

            soma[0] = 5 * digits[0] + 4 * digits[1] + 3 * digits[2] + 2 * digits[3];
            soma[0] = soma[0] + 9 * digits[4] + 8 * digits[5] + 7 * digits[6] + 6 * digits[7];
            soma[0] = soma[0] + 5 * digits[8] + 4 * digits[9] + 3 * digits[10] + 2 * digits[11];
            // Example: a weighted sum of 102 gives 102 % 11 = 3, so the check digit is 11 − 3 = 8;
            // remainders of 0 and 1 give 11 and 10, which become 0.
            soma[0] = 11 - soma[0] % 11;
            if (soma[0] >= 10)
                soma[0] = 0;

            soma[1] = 6 * digits[0] + 5 * digits[1] + 4 * digits[2] + 3 * digits[3] + 2 * digits[4];
            soma[1] = soma[1] + 9 * digits[5] + 8 * digits[6] + 7 * digits[7] + 6 * digits[8];
            // The second sum weighs the computed first check digit by 2, not digits[12], so both
            // check digits are derived before either is compared.
            soma[1] = soma[1] + 5 * digits[9] + 4 * digits[10] + 3 * digits[11] + 2 * soma[0];
            soma[1] = 11 - soma[1] % 11;
            if (soma[1] >= 10)
                soma[1] = 0;

            return (soma[0] == digits[12]) && (soma[1] == digits[13]);
        }

    }
}
