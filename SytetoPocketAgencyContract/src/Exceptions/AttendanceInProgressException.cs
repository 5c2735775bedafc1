/*
 * Raised with a request's protocol when an open request with service under way already exists; the
 * fixed Portuguese message asks the user to wait.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class AttendanceInProgressException : AttendanceException
	{
		private const string _message = "Já existe chamado aberto com atendimento em curso. " +
			"Aguarde retorno do serviço o mais breve possível.";

		public AttendanceInProgressException (string protocol) : base (protocol, _message)
		{
		}
	}
}
