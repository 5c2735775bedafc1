/*
 * Holds one consumption figure: the month as text, a numeric year and a decimal value; the
 * parameterless constructor leaves Month null.
 */
namespace Syteto.PocketAgency.Contract.Models
{
    public class Consumption
    {
        public string Month { get; set; }
        public int Year { get; set; }
        public decimal Value { get; set; }

        public Consumption(string month, int year, decimal value)
        {
            Month = month;
            Year = year;
            Value = value;
        }

        public Consumption()
        {
        }
    }  
}
