/*
 * Raised with the protocol when the installation is billed jointly with others; the Portuguese
 * message sends debt queries to other service channels.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class GlobalizedBillException : AttendanceException
	{
		private const string _message = "Esta instalação possui faturamento em conjunto com outras. " +
			"Para consultar débitos entre em contato com um dos nossos outros canais de atendimento. {0}";

		public GlobalizedBillException (string protocol) : base (protocol, _message)
		{
		}
	}
}
