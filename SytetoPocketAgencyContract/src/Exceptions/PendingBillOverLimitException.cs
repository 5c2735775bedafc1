/*
 * Attendance exception refusing a request: alongside the protocol, its fixed text asks the
 * customer to show bill payment receipts at a service agency.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class PendingBillOverLimitException : AttendanceException
    {
        private const string _message = "Esta solicitação não pode ser cadastrada. Apresente o(s) comprovante(s) de pagamento da(s) conta(s) em uma agência de atendimento.";

        public PendingBillOverLimitException(string protocol) : base(protocol, _message) { }
    }
}
