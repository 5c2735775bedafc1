/*
 * Handles mobile numbers as digits, with masks that grow from "#" to "(##) #####-####" as digits
 * are typed; ToString("D") gives the bare digits that IsInvalid checks.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Syteto.PocketAgency.Contract.Extensions;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
	public class MobileNumber
	{
		public const int MaxLength = 11;
		private static readonly Mask _mask;

		private string _value;

		public static Mask Mask{ get { return _mask;}}

		static MobileNumber(){
			var masks = new Dictionary<int, string> {
				{ 1, "#" },
				{ 2, "##" },
				{ 3, "###" },
				{ 4, "###-#" },
				{ 5, "###-##" },
				{ 6, "###-###" },
				{ 7, "###-####" },
				{ 8, "####-####" },
				{ 9, "#####-####" },
				{ 10, "(##) ####-####" },
				{ MaxLength, "(##) #####-####" }
			};
			_mask = new Mask (masks);
		}


		public MobileNumber(string value)
		{
			_value = Mask.Clear (value);
		}

		public override string ToString()
		{	
			return Mask.Format(_value);
		}

		public string ToString (string format)
		{
			if (string.IsNullOrEmpty(format))
				return ToString();

			if (format == "D")
				return _value;

			return ToString();
		}

		public static bool IsInvalid(string phoneNumber)
		{
			// Null counts as invalid; other text is cleared to digits before the check.
			return phoneNumber == null ||  !IsValid(new MobileNumber(phoneNumber).ToString("D"));
		}

		public static bool IsNullOrEmpty(string phoneNumber)
		{
			return phoneNumber == null || string.IsNullOrEmpty (phoneNumber);
		}

		static bool IsValid(string value)
		{
			// The minimum length comes from PhoneNumber.MaxLength, which is 10, so ten-digit
			// values reach the later checks.
			if (string.IsNullOrEmpty (value) || value.Length < PhoneNumber.MaxLength)
				return false;

			var mask = value.Substring(2);
			var ddd = value.Substring(0, 2);
			// The area code is the first two digits and must be "10" or two digits from 1 to 9.
			if (!new Regex(@"(10)|([1-9][1-9])").Match(ddd).Success)
				return false;

			// Example: a nine-digit rest must start with 9 and then 5 to 9, so "98…" passes and
			// "94…" fails; an eight-digit rest must start with 6 or higher; a rest of any other
			// length is not checked further.
			if (mask.Length == 8)
				if (mask [0] < '6')
					return false;

			if (mask.Length == 9) {
				if (mask [0] != '9' || mask [1] < '5')
					return false;
			}

			return true;
		}

	}
}
