/*
 * Contract for a synchronous check run against a reference-type entity.
 */
namespace Syteto.PocketAgency.Contract.Assertions
{
    public interface IAssertion<T>
        where T : class
    {
        void Assert(T entity);
    }
}
