/*
 * Raised with the protocol on a date problem; the Portuguese message asks the user to check the
 * device's date setting or to use other channels.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class InvalidDateException : AttendanceException 
	{
		private const string _message = "Verifique se a data do seu aparelho está corretamente " +
			"configurada ou faça sua solicitação através de um dos nossos outros canais de atendimento. {0}";

		public InvalidDateException (string protocol) : base (protocol, _message)
		{
		}
	}
}
