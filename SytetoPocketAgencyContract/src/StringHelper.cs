using System.Globalization;
using System.Linq;
using System.Text;

namespace Syteto.PocketAgency.Contract
{
    public static class StringHelper
    {
        /// <summary>
        /// Drops the accents, so "Ligação" compares as "Ligacao". Null stays null.
        /// </summary>
        public static string RemoveAccents(string text)
        {
            if (text == null)
                return null;

            var chars = text.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(chars.ToArray()).Normalize(NormalizationForm.FormC);
        }
    }
}
