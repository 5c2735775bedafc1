/*
 * Working is 0, so an unset SuspensionStatus reads as Working; the other values are spaced out.
 */
namespace Torbevan.C2M2.Data.Model
{
    public enum SuspensionStatus
    {
        Working = 0,
        SuspensionStarted = 5,
        Suspended = 10,
        PartiallySuspended = 11,
        ReconnectionStarted = 15,
        Other = 99
    }
}
