/*
 * Contract requests for an installation: due-date options and change, bill-by-email status and
 * change, e-mail validation codes, ID card checks, contract cancellation, delivery address and
 * address change. Every async call takes the Account and the Install, passed as facility;
 * ConvertToAddress is the one synchronous member.
 */
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IContractManager
    {
        Task<DueDateChangeAttendance> GetDueDatesAsync(Account account, Install facility);
        Task<DueDateChangeAttendance> RegisterDueDateChangeAsync(Account account, Install facility, int date);
        Task<BillByEmailAttendance> GetBillByEmailInfo(Account account, Install facility);
        /// <summary>
        /// The confirmationCode parameter is supplied alongside the e-mail address and the enable
        /// flag; the enable flag selects turning the feature on or off.
        /// </summary>
        Task<BillByEmailAttendance> ChangeBillByEmail(Account account, Install facility, string emailAddress, bool enable, string confirmationCode);
        Task SendValidationCode(Account account, Install facility, string email, bool isResendMail = false);
        Task<bool> VerifyIdCard(Account account, Install facility, string number, string expediter);
        Task<ContractCancellationAttendance> RegisterContractCancellation(Account account, Install facility, string idCardNumber, string idCardExpediter, string readingNumber, bool requestInstallShutDown);
        Task<string> GetDeliveryAddress(Account account, Install facility);
        /// <summary>
        /// addressDetailed defaults to null, so callers may pass only the Address; ConvertToAddress
        /// maps the detailed form to an Address.
        /// </summary>
        Task<Attendance> ChangeAddress(Account account, Install facility, Address address, AddressDetailed addressDetailed = null);
        Address ConvertToAddress(AddressDetailed addressDetailed);
    }
}
