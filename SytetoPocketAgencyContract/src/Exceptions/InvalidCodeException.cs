/*
 * Plain exception whose message comes entirely from the caller, with no protocol.
 */
using System;

namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class InvalidCodeException : Exception
	{
		public InvalidCodeException (string message):base(message)
		{
		}
	}
}
