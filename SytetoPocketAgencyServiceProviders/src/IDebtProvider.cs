/*
 * Declares asynchronous debt calls: debts or bills for an install, a duplicate for a given Debt,
 * the annual acquittance download, and notifying a debit paid at a time. GetDebt and NotifyPaid
 * both carry a noValidations flag.
 */
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IDebtProvider
    {
        Task<DebtAttendance> GetDebt(Account account, Install facility, bool createProtocol, bool noValidations);
        Task<DebtAttendance> GetBill(Account account, Install facility);
        Task<DuplicateBill> GetDuplicate(Debt debt, Account account, Install facility);
        Task<DownloadAttendance> GetAnnualAcquittance(string customerId, string installNumber);
        Task<Attendance> NotifyPaid(string customerId, string installnumber, DateTime dateTime, string idDebit, bool noValidations);
    }
}
