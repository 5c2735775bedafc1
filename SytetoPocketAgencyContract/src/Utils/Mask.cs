/*
 * Formats digit strings through masks keyed by digit count, where each '#' takes the next digit;
 * MaxLength is the longest mask's length, punctuation included.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Syteto.PocketAgency.Contract.Utils
{
    public class Mask
    {
        private readonly IDictionary<int, string> _masks;

		public int MaxLength{ get; private set; }

        public Mask(IDictionary<int, string> masks)
        {
			_masks = masks;
			MaxLength = 0;
			foreach(var m in masks.Values)
			{
				MaxLength = Math.Max(MaxLength, m.Length);
			}

        }

        public static string Clear(string @string)
        {
            // Keeps only digits; a null argument makes Regex.Replace throw ArgumentNullException.
            return Regex.Replace(@string, @"\D", string.Empty);
        }

        public string Format(string @string)
        {
			if (string.IsNullOrEmpty(@string))
				return string.Empty;

			var noAcceptedChar = Clear (@string);
			if(string.IsNullOrEmpty(noAcceptedChar))
			{
				return string.Empty;
			}
			// When no mask exists for that digit count, the original text comes back unchanged,
			// non-digits included.
			if (!_masks.ContainsKey (noAcceptedChar.Length))
					return @string;
			var str = _masks [noAcceptedChar.Length].ToCharArray ();
			int counter = 0;
			var aux = "";
			// Example: "12345678" with "#####-###" yields "12345-678"; each mask's '#' count must
			// equal its key, or indexing runs past the digits or leaves some unused.
			foreach (var c in str)
					aux = string.Format ("{0}{1}", aux, c == '#' ? noAcceptedChar [counter++] : c);
			return aux;

        }

    }
}
