/*
 * Attendance exception whose four constructors all pass a null protocol. By default it carries
 * fixed text about difficulties accessing the service; the string overloads replace that text
 * entirely, and the Exception overloads also attach an inner cause.
 */
using System;
using Syteto.PocketAgency.Contract;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Exceptions
{
    public class UserBlockedException : AttendanceException
    {
        private const string _message = "Está com dificuldades para acessar? Dúvidas adicionais poderão ser esclarecidas através dos nossos outros canais de atendimento. {0}";

        public UserBlockedException() : base(null, _message) { }

        public UserBlockedException(Exception ex) : base(null, _message, ex) { }

        public UserBlockedException(string message) : base(null, message) { }

        public UserBlockedException(string message, Exception ex) : base(null, message, ex) { }
    }
}
