/*
 * Uses the inherited attendance code checks unchanged and adds no rules.
 */
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Assertions
{
    public class DuplicateBillAssertion : AttendanceAssertion<Attendance>
    {
    }
}
