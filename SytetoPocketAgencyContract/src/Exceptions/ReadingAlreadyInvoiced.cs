/*
 * Attendance exception, named without the usual suffix, that takes a protocol and whose text tells
 * the customer a meter reader is already on the way.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class ReadingAlreadyInvoiced : AttendanceException
    {
        private const string _message = "Prezado cliente, um leiturista já está a caminho para realizar a leitura. Por favor, aguarde. {0}";

        public ReadingAlreadyInvoiced(string protocol) : base(protocol, _message) { }
    }
}
