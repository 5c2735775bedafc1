using System.Collections.Generic;
using System.Linq;
using Syteto.PocketAgency.Android;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Persistence.Repositories
{
    /// <summary>
    /// Hints from the app's resources: each of the arrays Hint1_Items to Hint5_Items holds a
    /// title followed by its texts.
    /// </summary>
    public class HintRepository : IHintRepository
    {
        private static readonly int[] HintArrays =
        {
            Resource.Array.Hint1_Items, Resource.Array.Hint2_Items, Resource.Array.Hint3_Items,
            Resource.Array.Hint4_Items, Resource.Array.Hint5_Items
        };

        public IEnumerable<Hint> GetHints()
        {
            var resources = global::Android.App.Application.Context.Resources;
            return HintArrays.Select(id => resources.GetStringArray(id))
                .Select(items => new Hint { Title = items[0], Text = items.Skip(1).ToList() })
                .ToList();
        }
    }
}
