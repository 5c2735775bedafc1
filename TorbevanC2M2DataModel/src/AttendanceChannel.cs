/*
 * Defines three enums for channel, API client and attendance type, each numbered from 1, so the
 * default value 0 matches no named member.
 */
namespace Torbevan.C2M2.Data.Model
{
    public enum AttendanceChannel
    {
        Agency = 1,
        SMS = 2,
        PocketAgency = 3,
        Facebook = 4,
        Twitter = 5,
        WebSite = 6
    }

    public enum ApiClient
    {
        SMS = 1,
        PocketAgency = 2
    }

    public enum AttendanceType
    {
        PowerOutage = 1,
        PowerMeasurement = 2,
        Debt = 3,
        Misc = 4
    }
}
