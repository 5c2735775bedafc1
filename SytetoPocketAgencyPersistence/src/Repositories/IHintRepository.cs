/*
 * Source of Hint models, returned as a sequence with no filter.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Collections.Generic;

namespace Syteto.PocketAgency.Persistence.Repositories
{
    public interface IHintRepository
    {
        IEnumerable<Hint> GetHints();
    }
}
