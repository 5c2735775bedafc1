/*
 * One deadline rule row: a service name with power-outage, nightly and rural flags, plus a minimum
 * and maximum deadline in hours.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class ServiceDeadline
    {
        public int Id { get; set; }
        public string ServiceName { get; set; }
        public bool IsPowerOutage { get; set; }
        public bool IsNightly { get; set; }
        public bool IsRuralArea { get; set; }
        public int MinDeadlineHours { get; set; }
        public int MaxDeadlineHours { get; set; }
    }
}
