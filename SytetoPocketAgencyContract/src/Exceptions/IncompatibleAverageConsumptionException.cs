/*
 * Raised with the protocol when a submitted reading is inconsistent; the Portuguese message asks
 * the user to report it through other channels if it is correct.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class IncompatibleAverageConsumptionException : AttendanceException	
	{
		private const string _message = "Leitura inconsistente. Se esta leitura estiver correta, " +
			"informe através dos nossos outros canais de atendimento. {0}";

		public IncompatibleAverageConsumptionException (string protocol) : base (protocol, _message)
		{
		}
	}
}
