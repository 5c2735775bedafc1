/*
 * Describes equipment by catalog, code group, code and type, with an optional candle power;
 * ToString returns only Type.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class Equipment
    {
        public string Catalog { get; set; }
        public string CodeGroup { get; set; }
        public string Code { get; set; }
        public string Type { get; set; }
        public float? CandlePower { get; set; }

        public override string ToString()
        {
            return Type;
        }
    }
}
