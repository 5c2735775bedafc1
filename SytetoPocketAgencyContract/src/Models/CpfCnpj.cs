/*
 * Wraps a number that may be a CPF or a CNPJ: the constructor tries CPF first, then CNPJ, and
 * otherwise keeps the digits in a Cnpj. ToString formats those digits with one shared mask whose
 * shape depends on the digit count.
 */
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
    public class CpfCnpj
    {
        private object _field;
		private static readonly Mask _mask;

		public static Mask Mask {
			get {
				return _mask;
			}
		}

		static CpfCnpj()
		{
			// Lengths 1 to 11 use CPF-style masks and 12 to 14 use CNPJ-style masks, so partial
			// input changes shape as it grows; 15 or more digits come back as plain digits.
			var masks = new Dictionary<int, string> {
				{ 1, "#" },
				{ 2, "##" },
				{ 3, "###" },
				{ 4, "###.#" },
				{ 5, "###.##" },
				{ 6, "###.###" },
				{ 7, "###.###.#" },
				{ 8, "###.###.##" },
				{ 9, "###.###.###" },
				{ 10, "###.###.###-#" },
				{ 11, "###.###.###-##" },
				{ 12, "##.###.###/####" },
				{ 13, "##.###.###/####-#" },
				{ 14, "##.###.###/####-##" }
			};
			_mask = new Mask (masks);
		}

		public CpfCnpj(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				return;
			}

			Cpf cpf = null;
			if (Cpf.TryParse (Mask.Clear (value), out cpf)) {
				_field = cpf;
				return;
			}

			Cnpj cnpj = null;
			if (Cnpj.TryParse (Mask.Clear (value), out cnpj)) {
				_field = cnpj;
				return;
			}
				
			// Text that is neither a valid CPF nor a valid CNPJ keeps only its digits here, so
			// ToString can still show partial input; IsNullOrInvalid checks validity again.
			_field = new Cnpj (value);
		}


        public override string ToString() {
			if (string.IsNullOrEmpty (Value))
				return string.Empty;
			return _mask.Format(Value);
		}

		private string Value {
			get {
				Cpf cpf = _field as Cpf;
				if (cpf != null)
					return cpf.Value;

				Cnpj cnpj = _field as Cnpj;
				if (cnpj != null)
					return cnpj.Value;

				return string.Empty;
			}
		}

        public string ToString (string format)
        {
            if (string.IsNullOrEmpty(format))
                return ToString();
            
            if (format == "D") 
					return Value;
			
            return ToString();
        }

        /// <summary>
        /// Null or empty input leaves _field unset, and counts as null.
        /// </summary>
        public static bool IsNullOrInvalid (string cpfCnpjStr)
        {
			var cpfCnpj = new CpfCnpj (cpfCnpjStr);
            
            if (cpfCnpj == null || cpfCnpj._field == null)
                return true;
			
            var cpf = cpfCnpj._field as Cpf;
            
            if (cpf != null) {
                // The constructor's fallback Cnpj fails Cnpj.IsValid, so only a valid CPF or CNPJ
                // yields false.
                return !Cpf.IsValid (cpf.Value);
            } else {
                var cnpj = cpfCnpj._field as Cnpj;
                return !Cnpj.IsValid (cnpj.Value);
            }
        }
        
        /// <summary>
        /// True for null and for any value with no digits, since ToString then returns an empty
        /// string.
        /// </summary>
        public static bool IsNullOrEmpty (CpfCnpj cpfCnpj) {
            return cpfCnpj == null || string.IsNullOrEmpty (cpfCnpj.ToString ());
        }
    }
}
