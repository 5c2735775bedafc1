/*
 * Attendance exception with a protocol and text saying maintenance is under way on the circuit
 * serving the installation, asking the customer to wait.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class ScheduledMaintenanceException : AttendanceException
    {
        private const string _message = "Uma manutenção esta sendo executada no circuito que atende esta instalação. Por favor, aguarde atendimento.";

        public ScheduledMaintenanceException(string protocol) : base(protocol, _message) { }
    }
}
