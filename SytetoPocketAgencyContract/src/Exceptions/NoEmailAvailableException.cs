/*
 * Attendance exception pairing a protocol with fixed text saying the customer's e-mail was not
 * found and pointing to registration; the {0} placeholder in that text is not formatted by this
 * class.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class NoEmailAvailableException : AttendanceException
    {
        private const string _message = "Não identificamos o seu e-mail, acesse a nossa Agência Virtual e cadastre-se. Para mais informações, entre em contato através de um dos nossos canais de atendimento. {0}";

        public NoEmailAvailableException(string protocol) : base(protocol, _message) { }
    }
}
