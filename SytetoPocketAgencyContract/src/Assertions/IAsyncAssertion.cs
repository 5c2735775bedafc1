/*
 * Asynchronous counterpart of the entity check, returning a Task to await.
 */
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Contract.Assertions
{
    public interface IAsyncAssertion<T>
        where T : class
    {
        Task AssertAsync(T entity);
    }
}
