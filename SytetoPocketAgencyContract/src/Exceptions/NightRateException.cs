/*
 * Raised with the protocol when the measurement type rules the request out; the Portuguese message
 * asks for the reading through other channels.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class NightRateException : AttendanceException 
	{
		private const string _message = "Atendimento não concluído. Para este tipo de medição, " +
			"informe a leitura através dos nossos outros canais de atendimento. {0}";

		public NightRateException (string protocol) : base (protocol, _message)
		{
		}
	}
}
