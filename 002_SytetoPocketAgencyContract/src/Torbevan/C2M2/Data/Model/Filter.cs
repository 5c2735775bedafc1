namespace Torbevan.C2M2.Data.Model
{
    /// <summary>
    /// Each value equals its day count, so a cast to int gives the number of days, e.g. 15 for
    /// FifteenDays.
    /// </summary>
    public enum Filter
    {
        SevenDays = 7,
        FifteenDays = 15,
        ThirtyDays = 30
    }
}
