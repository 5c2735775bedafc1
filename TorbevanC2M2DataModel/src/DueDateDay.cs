/*
 * A day number plus whether it is the current one.
 */
namespace Torbevan.C2M2.Data.Model
{
    public class DueDateDay
    {
        public int Day { get; set; }
        public bool IsCurrent { get; set; }
    }
}
