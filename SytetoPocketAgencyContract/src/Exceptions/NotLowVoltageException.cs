/*
 * Attendance exception with a protocol and text saying the request was not completed and the
 * customer should contact their relationship agent.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class NotLowVoltageException : AttendanceException
    {
        private const string _message = "Atendimento não concluído. Por favor, entre em contato com o seu Agente de Relacionamento. {0}";

        public NotLowVoltageException(string protocol) : base(protocol, _message) { }
    }
}
