/*
 * Base exception for service-level failures; its three constructors forward unchanged to
 * System.Exception, so message and inner exception behave as standard.
 */
using System;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class ServiceException : Exception
    {
        public ServiceException()
            : base()
        { }

        public ServiceException(string message)
            : base(message)
        { }

        public ServiceException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
