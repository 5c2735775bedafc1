/*
 * Service-level exception whose fixed text says the system is temporarily down and asks the user
 * to retry shortly or use another channel. The overload that takes an Exception keeps the original
 * failure as the inner exception.
 */
using System;
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;


namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class ServiceUnavailableException : ServiceException
    {
        private const string _message = "Caro Cliente, o nosso sistema está temporariamente fora do ar. Favor aguardar alguns instantes e tentar novamente e/ou entre em contato com um dos nossos outros canais de atendimento. {0}";

        public ServiceUnavailableException() : base(_message) { }

        public ServiceUnavailableException(Exception ex) : base(_message, ex) { }
    }
}
