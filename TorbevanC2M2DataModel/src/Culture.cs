/*
 * Each property read builds a new CultureInfo, so no two callers share one instance.
 */
using System.Globalization;

namespace Torbevan.C2M2.Data.Model
{
    public static class Culture
    {
        public static CultureInfo English => new CultureInfo("en-US");
        public static CultureInfo Portuguese => new CultureInfo("pt-BR");
    }
}
