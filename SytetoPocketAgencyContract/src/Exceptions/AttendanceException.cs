/*
 * Abstract base for service errors tied to a request protocol: the two parameterised constructors
 * store the protocol beside the message, while the parameterless one leaves Protocol null.
 */
using System;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public abstract class AttendanceException : ServiceException
    {
        public string Protocol { get; private set; }

        public AttendanceException() { }
        public AttendanceException(string protocol, string message) : base(message)
        {
            Protocol = protocol;
        }
        public AttendanceException(string protocol, string message, Exception innerException) : base(message, innerException)
        {
            Protocol = protocol;
        }
    }
}
