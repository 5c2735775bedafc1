using System.Linq;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Assertions
{
    public class DebtAssertion : AttendanceAssertion<DebtAttendance>
    {
        /// <summary>
        /// Base codes are checked first, so a mapped error wins over an empty debt list.
        /// </summary>
        public override void Assert(DebtAttendance entity)
        {
            base.Assert(entity);

            // A clean response with no debts, or a passed-through code that carries no debt list,
            // is still treated as an error for this flow.
            if (entity.Debts == null || !entity.Debts.Any()) {
                throw new NoPendingDebtsException(entity.Protocol);
            }
        }
    }
}
