/*
 * Raised with the protocol to end a request as not completed; the generic Portuguese message
 * points the user to other service channels.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class LacksMeterInstalledException : AttendanceException 
	{
		private const string _message = "Atendimento não concluído. Por favor, entre em contato com um dos " +
			"nossos outros canais de atendimento. {0}";

		public LacksMeterInstalledException (string protocol) : base (protocol, _message)
		{
		}
	}
}
