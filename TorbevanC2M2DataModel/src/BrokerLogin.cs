namespace Torbevan.C2M2.Data.Model
{
    /// <summary>
    /// Login that a Configuration may belong to.
    /// </summary>
    public class BrokerLogin
    {
        public int IdLogin { get; set; }
    }
}
