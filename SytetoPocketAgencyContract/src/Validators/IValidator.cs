/*
 * Synchronous validation contract for a reference-type entity, returning nothing.
 */
namespace Syteto.PocketAgency.Contract.Validators
{
    public interface IValidator<T>
        where T : class
    {
        void Validate(T entity);
    }
}
