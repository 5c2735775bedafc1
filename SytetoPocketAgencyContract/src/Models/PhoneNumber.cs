/*
 * Handles landline numbers as digits, with masks that grow from "#" to "(##) ####-####";
 * ToString("D") returns the bare digits, which IsInvalid passes to IsValid.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
    
    public class PhoneNumber
    {
		public const int MaxLength = 10;
		private static readonly Mask _mask;

		private string _value;

		public static Mask Mask{ get { return _mask;}}

		static PhoneNumber(){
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
				{ MaxLength, "(##) ####-####" }
			};
			_mask = new Mask (masks);
		}

        public PhoneNumber(string value)
        {

			_value = Mask.Clear (value);
        }

        public override string ToString()
        {	
			return Mask.Format(_value);
        }

        public string ToString (string format)
        {
            if (String.IsNullOrEmpty(format))
                return ToString();

            if (format == "D")
                return _value;

			return ToString();
        }

		public static bool IsInvalid(string phoneNumber)
        {
			return phoneNumber == null || !IsValid(new PhoneNumber(phoneNumber).ToString("D"));
        }

		public static bool IsNullOrEmpty(string phoneNumber)
		{
			return phoneNumber == null ||  String.IsNullOrEmpty(phoneNumber);
		}
        
		static bool IsValid(string value)
        {
			// Needs at least ten digits; eleven or more digits show without a mask, since no mask
			// has that length.
			if (string.IsNullOrEmpty (value) || value.Length < MaxLength)
				return false;
			
			var mask = value.Substring(2);
            var ddd = value.Substring(0, 2);
			// The first two digits form the area code and must be "10" or two digits from 1 to 9.
			if (!new Regex(@"(10)|([1-9][1-9])").Match(ddd).Success)
				return false;
			
			// The digit after the area code must be below 6, so a local part starting with 3
			// passes and one starting with 9 fails.
			if (mask [0] >= '6')
				return false;
			
			return true;
        }
    }
}
