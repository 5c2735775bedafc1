/*
 * Attendance exception with a protocol and fixed text saying no electricity-consumption debts are
 * pending; the {0} placeholder is not filled by this class.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class NoPendingDebtsException : AttendanceException
    {
        private const string _message = "Não há débitos pendentes relacionados ao consumo de energia elétrica. Para outros débitos entre em contato com um dos nossos outros canais de atendimento. {0}";

        public NoPendingDebtsException(string protocol) : base(protocol, _message) { }
    }
}
