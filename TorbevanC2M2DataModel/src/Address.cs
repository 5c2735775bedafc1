using System.Linq;

namespace Torbevan.C2M2.Data.Model
{
    /// <summary>
    /// Postal address of an install. Street1 holds the street and number, Street2 the district.
    /// </summary>
    public class Address
    {
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }

        public override string ToString()
        {
            var cityState = string.Join(" - ", new[] { City, State }.Where(s => !string.IsNullOrWhiteSpace(s)));
            return string.Join(", ", new[] { Street1, Street2, cityState }.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()));
        }
    }
}
