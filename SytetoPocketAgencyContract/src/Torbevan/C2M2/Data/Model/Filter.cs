namespace Torbevan.C2M2.Data.Model
{
    /// <summary>
    /// Each value equals its day count, so a cast to int gives the number of days, e.g. 15 for
    /// Last15.
    /// </summary>
    public enum Filter
    {
        Last7 = 7,
        Last15 = 15,
        Last30 = 30
    }
}
