/*
 * Debt and billing operations for an account's installation: fetching debts or the current bill,
 * duplicate bills, paid notices and the annual acquittance download, plus synchronous save and
 * load of PaymentInformation.
 */
using Syteto.PocketAgency.Contract.Models;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IDebtManager
    {
        /// <summary>
        /// Only account and facility are required; the defaults are createProtocol true, and
        /// noAssertions and noValidations false.
        /// </summary>
        Task<DebtAttendance> GetDebtAsync(Account account, Install facility, bool createProtocol = true, bool noAssertions = false, bool noValidations = false);
        Task<DebtAttendance> GetBillAsync(Account account, Install facility, bool createProtocol);
        Task<DuplicateBill> GetDuplicateAsync(Account account, Install facility, Debt debt);
        Task<Attendance> NotifyPaid(Account account, Install facility, System.DateTime dateTime, Debt _debt, bool noValidations = false);
        Task<DownloadAttendance> GetAnnualAcquittance(Account account, Install install);
        void SavePaymentInformation(PaymentInformation paymentInformation);
        PaymentInformation GetPaymentInformation();
    }
}
