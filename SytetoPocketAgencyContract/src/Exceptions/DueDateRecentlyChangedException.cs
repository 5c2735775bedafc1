/*
 * Raised with the protocol when the bill's due date was changed within the last 12 months, which
 * the fixed Portuguese message gives as the reason the request could not be completed.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class DueDateRecentlyChangedException : AttendanceException 
	{
		private const string _message = "Prezado cliente, não foi possível concluir o atendimento, " +
			"uma vez que a data de vencimento dessa conta foi alterada nos últimos 12 meses. " +
			"Para mais informações entre em contato através de um dos nossos outros meios de comunicação. {0}";

		public DueDateRecentlyChangedException (string protocol) : base (protocol, _message)
		{
		}
	}
}
