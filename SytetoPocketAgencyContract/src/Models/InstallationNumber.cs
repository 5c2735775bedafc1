/*
 * Two digit-only identifiers whose masks are all digits, up to ten characters, so Mask.MaxLength
 * is 10 for both; each is valid only when its ten digits start with a fixed prefix.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
    public class InstallationNumber
    {
		private static readonly Mask _mask;
		public static Mask Mask{ get { return _mask;}}

        private string _value;

        public InstallationNumber(string value)
        {
			// Clearing first means "30.123-4" and "301234" store the same digits.
			value = Mask.Clear (value);
            _value = value;
        }     

        public override string ToString ()
        {
			return Mask.Format (_value);
        }

		static InstallationNumber(){
			var masks = new Dictionary<int, string> {
				{ 1, "#" },
				{ 2, "##" },
				{ 3, "###" },
				{ 4, "####" },
				{ 5, "#####" },
				{ 6, "######" },
				{ 7, "#######" },
				{ 8, "########" },
				{ 9, "#########" },
				{ 10, "##########" }
			};
			_mask = new Mask (masks);
		}

        /// <summary>
        /// Validates the formatted text; the masks hold no punctuation, so up to ten digits format
        /// to themselves and longer input is returned unchanged, and the length test sees the digit
        /// count.
        /// </summary>
        public static bool IsNullOrInvalid (InstallationNumber installationNumber)
        {
            return installationNumber == null || !IsValid(installationNumber.ToString());
        }

        /// <summary>
        /// Compares the cleared digits, so input with no digits at all counts as empty.
        /// </summary>
        public static bool IsNullOrEmpty(InstallationNumber installationNumber)
        {
            return installationNumber == null || installationNumber._value == "";
        }

        /// <summary>
        /// Example: "3012345678" has length 10 and starts with "30", so it passes; nine digits or a
        /// leading "31" fail.
        /// </summary>
        static bool IsValid(string installationNumber)
        {
            if (String.IsNullOrEmpty(installationNumber) || 
                installationNumber.Length != Mask.MaxLength || 
                !installationNumber.StartsWith("30"))
            {
                return false;
            }

            return true;
        }
    }

	public class CustomerNumber
	{
			private static readonly Mask _mask;
			public static Mask Mask{ get { return _mask;}}

			private string _value;

			public CustomerNumber(string value)
			{
				_value = Mask.Clear (value);
			}     

			public override string ToString ()
			{
				return Mask.Format (_value);
			}

			static CustomerNumber(){
				var masks = new Dictionary<int, string> {
					{ 1, "#" },
					{ 2, "##" },
					{ 3, "###" },
					{ 4, "####" },
					{ 5, "#####" },
					{ 6, "######" },
					{ 7, "#######" },
					{ 8, "########" },
					{ 9, "#########" },
					{ 10, "##########" }
				};
				_mask = new Mask (masks);
			}

			public static bool IsNullOrInvalid (string customerNumber)
			{
                // Unlike the installation check, this takes raw text, clears and formats it, then
                // requires ten digits starting with "7".
                return customerNumber == null || !IsValid(new CustomerNumber(customerNumber).ToString());
			}

			/// <summary>
			/// Checks the raw text, so input that has no digits is not treated as empty here.
			/// </summary>
			public static bool IsNullOrEmpty(string customerNumber)
			{
				return customerNumber == null || customerNumber == "";
			}

			static bool IsValid(string customerNumber)
			{
				if (String.IsNullOrEmpty(customerNumber) || 
					customerNumber.Length != Mask.MaxLength || 
					!customerNumber.StartsWith("7"))
				{
					return false;
				}

				return true;
			}
	}
}
