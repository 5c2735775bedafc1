/*
 * Raised with the protocol when the client has no active contract; the fixed Portuguese message
 * sends the user to a branch to make the request.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class ClientWithoutContractException : AttendanceException	
	{
		private const string _message = "Atendimento não concluído. Cliente sem contrato ativo vinculado. " +
			"Procure uma de nossas Agências e faça sua solicitação.";

		public ClientWithoutContractException (string protocol) : base (protocol, _message)
		{
		}
	}
}
