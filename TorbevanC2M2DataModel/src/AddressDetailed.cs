namespace Torbevan.C2M2.Data.Model
{
    /// <summary>
    /// Address split into its parts, as the postal code search returns it.
    /// </summary>
    public class AddressDetailed
    {
        public string Street { get; set; }
        public string Number { get; set; }
        public string Complement { get; set; }
        public string Neighborhood { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
    }
}
