using System;
using System.Globalization;
using Android.Content;

namespace Syteto.PocketAgency.Android.Extensions
{
    /// <summary>
    /// Formats with the culture named in the app's Culture string resource, so output follows that
    /// resource and not the device locale.
    /// </summary>
    public static class FormatExtensions
    {
        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="this">The this.</param>
        /// <param name="format">The format.</param>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public static string ToString(this float @this, string format, Context context)
        {
            // A new CultureInfo is built on every call; an unknown culture name in the resource
            // throws CultureNotFoundException.
            return @this.ToString(format, new CultureInfo(context.Resources.GetString(Resource.String.Culture)));
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="this">The this.</param>
        /// <param name="format">The format.</param>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public static string ToString(this DateTime @this, string format, Context context)
        {
            return @this.ToString(format, new CultureInfo(context.Resources.GetString(Resource.String.Culture)));
        }
    }
}
