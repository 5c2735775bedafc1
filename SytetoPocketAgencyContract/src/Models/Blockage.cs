/*
 * Records a method name, an error count that starts at zero, and the local time at which the
 * record was created.
 */
using System;

namespace Syteto.PocketAgency.Contract.Models
{
    public class Blockage
    {
        public string MethodName { get; set; }
        public byte ErrorCount { get; set; }
        public DateTime ErrorDate { get; set; }

        public Blockage(string methodName)
        {
            MethodName = methodName;
            ErrorDate = DateTime.Now;
        }
    }
}
