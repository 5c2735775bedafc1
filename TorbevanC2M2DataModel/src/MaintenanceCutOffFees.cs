/*
 * A standalone pair of cut-off and reconnect fees, stored as floats.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class MaintenanceCutOffFees
    {
        public float CutOffFee { get; set; }
        public float ReconnectFee { get; set; }
    }
}
