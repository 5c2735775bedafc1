/*
 * Declares asynchronous contract services for an install: reading and changing the due date,
 * reading and changing bill-by-email settings, sending an email validation code, checking id card
 * data, and registering a contract cancellation. It also declares reading and changing the
 * delivery address. Most calls take the Account and Install objects. VerifyIdCard and
 * GetDeliveryAddress take a customer id and an install number as strings, and ChangeAddress takes
 * an install number. The new due date is a plain int, and the contract itself does not limit its
 * range.
 */
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IContractProvider
    {
        Task<DueDateChangeAttendance> GetDueDates(Account account, Install facility);
        Task<DueDateChangeAttendance> RegisterAttendance(Account account, Install facility, int newDueDate);
        Task<BillByEmailAttendance> GetBillByEmailInfo(Account account, Install facility);
        Task<BillByEmailAttendance> ChangeBillByEmail(BillByEmailRequest contentObject);
        Task SendValidationCode(Account account, Install facility, string email, bool isResendMail);
        Task<bool> VerifyIdCard(string customerId, string installNumber, string number, string expediter);
        Task<ContractCancellationAttendance> RegisterContractCancellation(Account account, Install facility, string idCardNumber, string idCardExpediter, string readingNumber, bool requestInstallShutDown);
        Task<Attendance> ChangeAddress(Account account, string installNumber, Address address);
        Task<CurrentAddressAttendance> GetDeliveryAddress(string customerId, string installNumber);
    }
}
