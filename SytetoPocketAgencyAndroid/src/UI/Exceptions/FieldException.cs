/*
 * An exception for field validation errors. It carries an optional type tag and a string resource
 * id for the message, alongside or instead of a plain text message. Constructors that take only a
 * resource id leave the base message at its default.
 */
using System;

namespace Syteto.PocketAgency.Android.UI.Exceptions
{
    public class FieldException : Exception
    {
        /// <summary>
        /// This stays null unless a constructor that takes a type tag is used.
        /// </summary>
        public string TypeException { get; set; }

        /// <summary>
        /// This stays 0 when only a text message is given.
        /// </summary>
        public int MessageResource { get; set; }

        public FieldException(int messageResource)
        {
            MessageResource = messageResource;
        }

        public FieldException(string message) : base(message)
        {
        }

        public FieldException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public FieldException(string typeException, int messageResource)
        {
            TypeException = typeException;
            MessageResource = messageResource;
        }

        public FieldException(string typeException, int messageResource, string message) : base(message)
        {
            TypeException = typeException;
            MessageResource = messageResource;
        }

        public FieldException(string typeException, int messageResource, string message, Exception innerException) : base(message, innerException)
        {
            TypeException = typeException;
            MessageResource = messageResource;
        }
    }
}
