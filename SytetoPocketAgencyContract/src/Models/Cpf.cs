/*
 * Holds a CPF as digits only; TryParse validates the cleared digits first, whereas the constructor
 * accepts any text and just strips non-digits.
 */
using System;
using System.Linq;
using Syteto.PocketAgency.Contract.Extensions;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
    public class Cpf
    {
        private string _value;

        public string Value
        {
            get { return _value; }
        }

        public Cpf(string value)
        {
			_value = Mask.Clear(value);
        }

		public static bool TryParse(string value, out Cpf cpf)
		{
			cpf = null;

			if (string.IsNullOrWhiteSpace(value))
				return false;

			if (!IsValid(Mask.Clear(value)))
				return false;

			cpf = new Cpf(value);
			return true;
		}

        /// <summary>
        /// Expects digits only, because Convert.ToInt32 throws FormatException otherwise; a match
        /// needs 11 digits, not all alike, with digits[9] and digits[10] equal to the two computed
        /// check digits.
        /// </summary>
        public static bool IsValid(string value)
        {
			int[] digits, sums = new int[2];

            digits = value.ToCharArray().Select(c => Convert.ToInt32(c.ToString())).ToArray();

            if (digits.Length != 11 || digits.Length < 11)
                return false;

            if (value.AreAllCharsSame())
                return false;

            sums[0] = 10 * digits[0] + 9 * digits[1] + 8 * digits[2] + 7 * digits[3] + 6 * digits[4] +
				5 * digits[5] + 4 * digits[6] + 3 * digits[7] + 2 * digits[8];

            // Example: a sum of 210 gives 210 % 11 = 1, so 11 − 1 = 10, which becomes check digit
            // 0.
            sums[0] = 11 - sums[0] % 11;
            if (sums[0] >= 10)
                sums[0] = 0;

            // The second sum includes the computed first check digit, weighted by 2.
            sums[1] = 11 * digits[0] + 10 * digits[1] + 9 * digits[2] + 8 * digits[3] +
				7 * digits[4] + 6 * digits[5] + 5 * digits[6] + 4 * digits[7] + 3 * digits[8] + 2 * sums[0];

            sums[1] = 11 - sums[1] % 11;
            if (sums[1] >= 10)
                sums[1] = 0;

            return (sums[0] == digits[9]) && (sums[1] == digits[10]);
        }

    }
}
