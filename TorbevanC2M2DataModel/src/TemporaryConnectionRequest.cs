/*
 * Holds account data, an install number, address and reference place as text, type, class,
 * capacity and equipment as free strings, start and end dates, and a mobile number.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class TemporaryConnectionRequest
    {
        public Account AccountData { get; set; }
        
        public string InstallNumber { get; set; }
        
        public string Address { get; set; }
        
        public string ReferencePlace { get; set; }
        
        public string Type { get; set; }
        
        public string Class { get; set; }
        
        public string Capacity { get; set; }
        
        public string Equipments { get; set; }
        
        /// <summary>
        /// StarDate and EndDate are not checked for order here.
        /// </summary>
        public DateTime StarDate { get; set; }
        
        public DateTime EndDate { get; set; }
        
        public string MobileNumber { get; set; }
    }
}
