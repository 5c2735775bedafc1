/*
 * Validates a contact message with a field validator, then sends it for the given account through
 * the attendance provider.
 */
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Validators;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Managers
{
    public class ContactManager : IContactManager
    {
        private IAttendanceProvider _attendanceProvider;

        private readonly IValidator<Contact> _contactValidator;

        public ContactManager(IAttendanceProvider attendanceProvider)
        {
            _attendanceProvider = attendanceProvider;
            // The validator is created here instead of being injected, so every instance uses
            // ContactFieldValidator.
            _contactValidator = new ContactFieldValidator();
        }

        /// <summary>
        /// Método responsável por enviar mensagem de contato ao cliente
        /// </summary>
        /// <returns>Task de resposta void</returns>
        public async Task SendMessage(Account account, Contact contact)
        {
            // The message is sent only after Validate returns without throwing.
            _contactValidator.Validate(contact);

            await _attendanceProvider.SendMessage(account, contact, false, true);
        }
    }
}
