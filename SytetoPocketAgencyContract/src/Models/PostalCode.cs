/*
 * Postal code built on BaseMask: eight digits format as "#####-###", and IsValid accepts only text
 * of exactly nine characters, which is that formatted form.
 */
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
    public class PostalCode : BaseMask
    {
		private static int maxLength = 9;

		private static readonly Dictionary<int, string> masks = new Dictionary<int, string> {
			{ 1, "#" },
			{ 2, "##" },
			{ 3, "###" },
			{ 4, "####" },
			{ 5, "#####" },
			{ 6, "#####-#" },
			{ 7, "#####-##" },
			{ 8, "#####-###"}
		};

		private static readonly Mask _mask = new Mask(masks);

		public static Mask Mask{ 
			get{ 
				return _mask;
			}
		}

        /// <summary>
        /// Checks the length of the text as given, so eight bare digits fail while "12345-678"
        /// passes.
        /// </summary>
        public override bool IsValid(string value)
        {
			return !IsNullOrEmpty(value) && value.Length == maxLength;
        }

		protected override IDictionary<int,string> GetMasks ()
		{
			return masks;
		}
    }
}
