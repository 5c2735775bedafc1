/*
 * Fetches debts, bills, duplicate bills, paid-bill notices and annual acquittance documents
 * through an injected debt provider, and stores a payment-information record through a local
 * database. Debt, bill and duplicate-bill results run through assertion lists built in the
 * constructor, one list per result type, before they are returned. Paid-bill notices and
 * acquittances instead go to the inherited CallProvider with a fresh AttendanceAssertion each
 * call. GetDebtAsync alone can skip its assertions on request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Assertions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Core.Assertions;
using Syteto.PocketAgency.Persistence.Database;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Managers
{
    public class DebtManager : Core.Assertions.Assert , IDebtManager
    {
        /// <summary>
        /// Save and Get both use this same key, so the two calls address the same stored entry.
        /// </summary>
        private const string PAYMENT_KEY = "PAYMENT_KEY";
        private readonly IDebtProvider _debtProvider;
        /// <summary>
        /// Run by the DebtAttendance overload of Assert over both debt and bill results; it holds
        /// one DebtAssertion.
        /// </summary>
        private readonly IEnumerable<IAssertion<DebtAttendance>> _debtAssertion;
        /// <summary>
        /// Checked over every duplicate bill before it is returned.
        /// </summary>
        private readonly IEnumerable<IAssertion<Attendance>> _duplicateBillAssertion;
        private readonly IPaymentInformationDatabase _paymentInformationDatabase;

        public DebtManager(IDebtProvider debtProvider, IPaymentInformationDatabase paymentInformationDatabase)
        {
            // Both assertion lists are fixed here rather than injected, so every instance checks
            // with the same assertion types.
            _debtAssertion = new List<IAssertion<DebtAttendance>>
            {
                new DebtAssertion()
            };

            _duplicateBillAssertion = new List<IAssertion<Attendance>>
            {
                new DuplicateBillAssertion()
            };

            _debtProvider = debtProvider;
            _paymentInformationDatabase = paymentInformationDatabase;
        }

        public void SavePaymentInformation(PaymentInformation paymentInformation)
        {
            _paymentInformationDatabase.Save(paymentInformation,PAYMENT_KEY);
        }

        public PaymentInformation GetPaymentInformation()
        {
            return _paymentInformationDatabase.Get(PAYMENT_KEY);
        }

        /// <summary>
        /// createProtocol and noValidations go straight to the provider, while noAssertions only
        /// decides whether the result is checked here. Example: with noAssertions true, the
        /// provider's result is returned without DebtAssertion running over it.
        /// </summary>
        public async Task<DebtAttendance> GetDebtAsync(Account account, Install facility, bool createProtocol = true,bool noAssertions = false,bool noValidations = false)
        {
            var debts = await _debtProvider.GetDebt(account, facility, createProtocol , noValidations);
            if (!noAssertions)
            {
                Assert(debts);
            }
                
            return debts;
        }

        public async Task<DebtAttendance> GetBillAsync(Account account, Install facility,bool createProtocol)
        {
            var bills = await _debtProvider.GetBill(account, facility);
            // Bills are checked with the same debt assertions as debts.
            Assert(bills);

            return bills;
        }
        
        public async Task<DuplicateBill> GetDuplicateAsync(Account account, Install facility, Debt debt)
        {
            var duplicateBill = await _debtProvider.GetDuplicate(debt, account, facility);
            // Resolves to the DuplicateBill overload below, so the duplicate-bill assertions run,
            // not the debt ones.
            Assert(duplicateBill);

            return duplicateBill;
        }

        /// <summary>
        /// Applies each assertion in the list to the same result, in list order.
        /// </summary>
        private void Assert(DebtAttendance debts)
        {
            foreach (var assertion in _debtAssertion)
            {
                assertion.Assert(debts);
            }
        }
        public async Task<Attendance> NotifyPaid(Account account, Install facility, DateTime dateTime, Debt _debt, bool noValidations = false)
        {
            // Only the customer id, facility id and bill id are taken from the objects passed in.
            // The provider call is wrapped in a lambda, so it starts only when CallProvider
            // invokes it.
            AttendanceAssertion<Attendance> assertion = new AttendanceAssertion<Attendance>();
            var result =
                await
                    CallProvider(assertion,
                        () =>
                            _debtProvider.NotifyPaid(account.CustomerId, facility.Id, dateTime, _debt.BillId, noValidations));

            return result;
        }

      

        private void Assert(DuplicateBill duplicatebill)
        {
            foreach (var assertion in _duplicateBillAssertion)
            {
                assertion.Assert(duplicatebill);
            }
        }

        public async Task<DownloadAttendance> GetAnnualAcquittance(Account account, Install install)
        {
            // Only the customer id and install id reach the provider; the result type checked is
            // DownloadAttendance.
            AttendanceAssertion<DownloadAttendance> assertion = new AttendanceAssertion<DownloadAttendance>();
            var result =
                await
                    CallProvider(assertion,
                        () => _debtProvider.GetAnnualAcquittance(account.CustomerId, install.Id));

            return result;
        }
    }
}
