/*
 * Links a code to a customer and an install number, together with its GenerateDate timestamp; it
 * holds no expiry logic itself.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class CodeVerify
    {
        public string CustomerId { get; set; }

        public string InstallNumber { get; set; }
        
        public string Code { get; set; }

        public DateTime GenerateDate { get; set; }
    }
}
