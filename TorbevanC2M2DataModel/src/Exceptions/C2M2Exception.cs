/*
 * Exception carrying a protocol plus a code and description taken from a C2M2ExceptionCode;
 * Attendance's constructor copies these three values into a response object.
 */
using System;

namespace Torbevan.C2M2.Data.Model.Exceptions
{
    public class C2M2Exception : Exception
    {
        public string Protocol { get; set; }
        public int? Code { get; set; }
        public string CodeDescription { get; set; }

        public C2M2Exception()
        {

        }

        /// <summary>
        /// The message and inner exception go to the base Exception; the parameterless constructor
        /// leaves all three properties null.
        /// </summary>
        public C2M2Exception(C2M2ExceptionCode codeException, string message = null, string protocol = null, Exception innerExeption = null)
            : base(message, innerExeption)
        {
            this.Protocol = protocol;
            this.Code = codeException.Code;
            this.CodeDescription = codeException.CodeDescription;
        }
    }
}
