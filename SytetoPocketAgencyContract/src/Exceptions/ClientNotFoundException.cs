/*
 * Raised when no record exists for the given client; unlike the AttendanceException subclasses, it
 * carries no protocol.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
	public class ClientNotFoundException : ServiceException
	{
		private const string _message = "Não foi encontrado cadastro para o cliente informado.";
		public ClientNotFoundException () : base (_message)
		{
		}
	}
}
