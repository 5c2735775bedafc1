/*
 * Plain data for a hint: title, description and a sequence of text strings.
 */
using System.Collections.Generic;
namespace Syteto.PocketAgency.Contract.Models
{
    public class Hint
    {
        public string Title { get; set; }
        public string Description { get; set; }
		public IEnumerable<string> Text { get; set; }
    }
}
