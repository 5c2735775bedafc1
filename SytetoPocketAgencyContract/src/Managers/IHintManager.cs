using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IHintManager
    {
        /// <summary>
        /// Synchronous, with no parameters.
        /// </summary>
        IEnumerable<Hint> GetHints();
    }
}
