/*
 * Compares every character with the first, so an empty or one-character string returns true, and a
 * null string throws NullReferenceException.
 */
namespace Syteto.PocketAgency.Contract.Extensions
{
    public static class StringExtensions
    {
        public static bool AreAllCharsSame(this string @this)
        {
            for (var i = 1; i < @this.Length; i++)
                if (@this[i] != @this[0])
                    return false;

            return true;
        }
    }
}
