/*
 * Two measurement types numbered from 1, so the default 0 is unnamed.
 */
namespace Torbevan.C2M2.Data.Model.Enums
{
    public enum PowerMeasurementType
    {
        Normal = 1,
        NightlyIrrigation = 2
    }
}
