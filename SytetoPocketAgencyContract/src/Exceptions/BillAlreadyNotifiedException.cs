/*
 * Raised with the protocol when a request for the same bill was already registered; the fixed
 * Portuguese message tells the user to present the payment receipt at a service branch.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class BillAlreadyNotifiedException : AttendanceException
	{
		private const string _message = "Não foi possível cadastrar a sua solicitação. " +
			"Há solicitação cadastrada anteriormente para a mesma conta. " +
			"Apresente o comprovante de pagamento em uma agência de atendimento.";

		public BillAlreadyNotifiedException (string protocol) : base (protocol, _message)
		{
		}
	}
}
