/*
 * Returns hints straight from the injected hint repository, with no filtering, ordering or caching
 * in between.
 */
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Persistence.Repositories;

namespace Syteto.PocketAgency.Core.Managers
{
    public class HintManager : IHintManager
    {
        private readonly IHintRepository _hintRepository;

        public HintManager(IHintRepository hintRepository)
        {
            _hintRepository = hintRepository;
        }

        public IEnumerable<Hint> GetHints()
        {
            return _hintRepository.GetHints();
        }
    }
}
