/*
 * Holds one extra install flag: whether nightly irrigation applies.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class InstallExtraInformation
    {
        public bool NightlyIrrigation { get; set; }
    }
}
