/*
 * Service-level exception with a single constructor whose fixed message tells the user the app
 * must be updated.
 */
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;


namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class OutdatedClientException : ServiceException
    {
        private const string _message = "O app deve ser atualizado.";

        public OutdatedClientException() : base(_message) { }
    }
}
