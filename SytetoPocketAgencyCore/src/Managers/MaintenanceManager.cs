/*
 * Forwards maintenance requests, such as disconnector replacement, service fees, cut-off, damage
 * reimbursement, location change, temporary connection, tree pruning and call-back, to an injected
 * maintenance provider. Most calls create a fresh AttendanceAssertion for the expected result type
 * and pass it, with a lambda wrapping the provider call, to the inherited CallProvider. VerifyDate
 * is a separate local check of a requested date. GetEquipments returns the provider's list
 * unchanged, and CallMe validates its request before calling the provider.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Assertions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Core.Assertions;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Managers
{
    public class MaintenanceManager : Assert, IMaintenanceManager
    {
        private readonly IMaintenanceProvider _provider;

        public MaintenanceManager(IMaintenanceProvider provider)
        {
            _provider = provider;
        }

        public async Task<DisconnectorReplacementAttendance> ReplaceDisconnector(Account account,
                                                                                 Install facility,
                                                                                 bool isPowerOutage,
                                                                                 bool isNightly)
        {
            // The provider call is wrapped in a lambda, so it only starts when CallProvider
            // invokes it.
            var assertion = new AttendanceAssertion<DisconnectorReplacementAttendance>();
            var result = await CallProvider(assertion, () => _provider.ReplaceDisconnector(account, facility,
                isPowerOutage, isNightly));

            return result;
        }

        public async Task<MaintenanceCutOffAttendance> ServicesFees(Account account, Install facility)
        {
            // Only the customer and facility ids are passed, not the full objects.
            var assertion = new AttendanceAssertion<MaintenanceCutOffAttendance>();
            var result =
                await
                    CallProvider(assertion,
                        () => _provider.GetServicesFees(account.CustomerId, facility.Id));

            return result;
        }

        public async Task<Attendance> RequestCutOff(Account account, Install facility, DateTime CutOffDate,
            DateTime reconnecrOffDate)
        {
            // The full account goes to the provider, but only the facility id.
            AttendanceAssertion<Attendance> assertion = new AttendanceAssertion<Attendance>();
            var result =
                await CallProvider(assertion, () => _provider.RequestCutOff(account, facility.Id, CutOffDate, reconnecrOffDate));

            return result;
        }

        /// <summary>
        /// Rejects a date by throwing ArgumentException, and the parameter name carries the reason
        /// key. Before noon the date must be tomorrow or later. From noon on it must be at least
        /// two days ahead. Weekends fail either way. Example: on a Friday at 10:00 a Monday passes,
        /// while a Saturday passes the first check but fails the weekend check. At 14:00 on that
        /// Friday a Saturday already fails with PastDateInvalidPM. Only the date part is compared,
        /// against local time.
        /// </summary>
        public void VerifyDate(DateTime dateTime)
        {
            if ((DateTime.Now.Hour < 12) && (dateTime.Date < DateTime.Now.Date.AddDays(1)))
            {
                throw new ArgumentException("Argument is invalid.", "PastDateInvalidAM");
            }
            if (((DateTime.Now.Hour >= 12) && (dateTime.Date < DateTime.Now.Date.AddDays(2))))
            {
                throw new ArgumentException("Argument is invalid.", "PastDateInvalidPM");
            }
            // Checked last, so a date that is both too early and on a weekend reports the
            // time-of-day key.
            if (dateTime.DayOfWeek == DayOfWeek.Sunday || dateTime.DayOfWeek == DayOfWeek.Saturday)
            {
                throw new ArgumentException("Argument is invalid.", "WeekendDayDateInvalid");
            }
        }

        public async Task<IList<Equipment>> GetEquipments()
        {
            // No assertion is applied here; the list comes back as the provider returned it.
            var equipment = await _provider.GetEquipments();

            return equipment;
        }

        public async Task<Attendance> DamageReimbursement(Account account, Install install,
            Equipment equipment,
            string equipmentModel, string equipmentBrand, string equipmentUsageTime,
            DateTime occurranceDateTime, bool wasRepaired, string additionalInformation, string damageCause)
        {
            AttendanceAssertion<Attendance> assertion = new AttendanceAssertion<Attendance>();
            // All ten values go to the provider as given; only the install is reduced to its id.
            var result =
                await CallProvider(assertion, () => _provider.DamageReimbursement(account, install.Id,
                    equipment, equipmentModel, equipmentBrand, equipmentUsageTime,
                    occurranceDateTime, wasRepaired, additionalInformation, damageCause));

            return result;
        }

        /// <summary>
        /// docTaype defaults to "RG" when the caller passes none, and the mobile number is taken
        /// from the account rather than from a parameter.
        /// </summary>
        public async Task<Attendance> ChangeLocation(Account account, Install install, string docNumber,
            string docExpediter, string docTaype = "RG")
        {
            AttendanceAssertion<Attendance> assertion = new AttendanceAssertion<Attendance>();
            var result =
                await
                    CallProvider(assertion,
                        () =>
                            _provider.ChangeLocation(account.CustomerId, install.Id, account.MobileNumber, docNumber, docExpediter,
                                docTaype));

            return result;
        }

        public async Task<Attendance> TemporaryConnection(Account account, Install install, Contract.Models.TemporaryConnection temporaryConnection)
        {
            AttendanceAssertion<Attendance> assertion = new AttendanceAssertion<Attendance>();
            // The whole account is passed, and its mobile number is also passed separately,
            // together with the install id.
            var result = await CallProvider(assertion, () => _provider.TemporaryConnection(account, install.Id,
                account.MobileNumber,
                temporaryConnection));

            return result;
        }

        public async Task<Attendance> RequestPruneTree(Account account, Install facility, AddressDetailed address, string referencePlace)
        {
            AttendanceAssertion<Attendance> assertion = new AttendanceAssertion<Attendance>();
            // Unlike most calls here, the full facility object is forwarded rather than its id.
            var result =
                await CallProvider(assertion, () => _provider.RequestPruneTree(account, facility, address, referencePlace));

            return result;
        }

        /// <summary>
        /// Validation runs before the provider call. The provider's bool is returned as is, with no
        /// assertion.
        /// </summary>
        public async Task<bool> CallMe(string name, string mobileNumber)
        {
            var request = new CallMeRequest()
            {
                Name = name,
                MobileNumber = mobileNumber
            };

            new CallMeValidator().Validate(request);

            var result = await _provider.CallMe(request);

            return result;
        }
    }
}
