/*
 * One key-value setting row with its own integer id, optionally tied to a login through IdLogin
 * and the BrokerLogin reference.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class Configuration
    {
        public int IdConfiguration { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public int? IdLogin { get; set; }
        public BrokerLogin BrokerLogin { get; set; }
    }
}
