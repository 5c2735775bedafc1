/*
 * Attendance exception pairing a protocol with text saying the request was not completed and
 * should be made through another channel, with a {0} placeholder.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class PendingInstallationException : AttendanceException
    {
        private const string _message = "Atendimento não concluído. Faça sua solicitação através dos nossos outros canais de atendimento. {0}";

        public PendingInstallationException(string protocol) : base(protocol, _message) { }
    }
}
