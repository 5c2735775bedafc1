/*
 * Attendance exception carrying a protocol and a short no-server-connection message; unlike the
 * connectivity exception, it derives from the attendance base.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class NoServerConnectionException : AttendanceException
    {
        private const string _message = "Sem conexão com o servidor.";

        public NoServerConnectionException(string protocol) : base(protocol, _message) { }
    }
}
