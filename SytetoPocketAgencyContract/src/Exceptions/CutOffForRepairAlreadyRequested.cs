/*
 * Raised with the protocol when a cut-off-for-repair request is already open; the Portuguese
 * message constant goes to AttendanceException as written and points the user to other channels.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class CutOffForRepairAlreadyRequested : AttendanceException
	{
		const string _message = "Já existe uma solicitação de Corte para Conserto em aberto. " +
			"Para mais informações, entre em contato através de um dos nossos canais de atendimento. {0}";

		public CutOffForRepairAlreadyRequested (string protocol) : base (protocol, _message)
		{
		}
	}
}
