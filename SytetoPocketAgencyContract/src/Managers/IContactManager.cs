/*
 * Sends a contact message on behalf of an account, asynchronously.
 */
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IContactManager
    {
        Task SendMessage(Account account, Contact contact);
    }
}
