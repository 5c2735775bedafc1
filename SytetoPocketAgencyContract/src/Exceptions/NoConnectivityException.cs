/*
 * Service-level exception asking the user to turn on Wi-Fi or mobile data; one overload wraps the
 * underlying exception as the inner cause.
 */
using System;
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;


namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class NoConnectivityException : ServiceException
    {
        private const string _message = "Ative a conexão a wifi ou dados do aparelho.";

        public NoConnectivityException() : base(_message) { }

        public NoConnectivityException(Exception ex) : base(_message, ex) { }
    }
}
