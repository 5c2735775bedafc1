
/*
 * Exception for legal-entity customers telling them to contact another service channel; the
 * protocol overload attaches this fixed text, while the parameterless one passes no message to the
 * base.
 */
namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class AttendanceJuridicalPersonException : AttendanceException
    {
        private const string _message = "Para atendimento à pessoa jurídica, entre em contato através de um dos nossos canais de atendimento e informe o problema.";

        public AttendanceJuridicalPersonException() : base() { }
        public AttendanceJuridicalPersonException(string protocol) : base(protocol, _message) { }
    }
}
