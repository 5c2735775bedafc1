/*
 * Base for digit-only values with length-keyed display masks: subclasses supply the masks and a
 * validity rule, Value keeps only digits, and ToString formats them back.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Utils;

namespace Syteto.PocketAgency.Contract.Models
{
	public abstract class BaseMask{
		private string _value;

		public Mask Mask { get;private set; }

		/// <summary>
		/// Called from the base constructor before any subclass constructor body runs, so an
		/// override must not depend on instance fields set there; PostalCode returns a static
		/// dictionary.
		/// </summary>
		protected abstract IDictionary<int,string> GetMasks ();

		public abstract bool IsValid(string value);

		public string Value { 
			get{ return _value;}
			set{_value = Mask.Clear (value);}
		}

		#region Constructors 

		public BaseMask (){
			Mask = new Mask (GetMasks ());
		}

		#endregion

		public override string ToString(){
			return Mask.Format (_value);
		}

		public virtual string ToString (string format)
        {
            if (String.IsNullOrEmpty(format))
                return ToString();

            // "D" returns the stored digits without a mask; any other format falls back to the
            // masked form.
            if (format == "D")
				return _value;

            return ToString();
        }

    	public virtual bool IsNullOrEmpty (string value)
		{
			return value == null || String.IsNullOrEmpty(value);
    	}
  	}
}
