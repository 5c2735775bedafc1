/*
 * Wraps a contract provider for contract self-service operations: due date changes, bill-by-email
 * enrolment, validation codes, ID card checks, contract cancellation and delivery address lookup
 * and change. Most calls forward their inputs to the provider and run the returned attendance
 * through an assertion list built in the constructor before returning it. Bill-by-email changes,
 * validation code sending and ID card checks run inside the inherited ExecuteAsync. Address calls
 * go through the inherited CallProvider with an assertion created per call.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Service.Providers;
using Syteto.PocketAgency.Persistence.Database;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Contract.Validators;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Contract.Assertions;

namespace Syteto.PocketAgency.Core.Managers
{
    /// <summary>
    /// Hands the blockage database to BlockageManager, whose ExecuteAsync and CallProvider wrap
    /// several calls below.
    /// </summary>
    public class ContractManager : BlockageManager, IContractManager
    {
        private readonly IContractProvider _provider;
        private readonly IValidator<BillByEmailRequest> _billByEmailFieldValidator;
        /// <summary>
        /// There is one assertion list per attendance type, and the Assert overloads pick a list by
        /// the attendance's static type. Each list holds a single AttendanceAssertion, so a new
        /// check for a type is added in the constructor.
        /// </summary>
        private List<IAssertion<DueDateChangeAttendance>> _dueDateAssertions;
        private List<IAssertion<BillByEmailAttendance>> _emailAssertions;
        private List<IAssertion<ContractCancellationAttendance>> _contractAssertions;

        public ContractManager(IContractProvider contractProvider, IBlockageDatabase blockageRepository) :
            base(blockageRepository)
        {
            _provider = contractProvider;

            // The field validator is created here rather than injected, so every instance uses
            // BillByEmailFieldValidator.
            _billByEmailFieldValidator = new BillByEmailFieldValidator();
            _dueDateAssertions = new List<IAssertion<DueDateChangeAttendance>>() 
            {
                 new AttendanceAssertion<DueDateChangeAttendance>()
            };

            _emailAssertions = new List<IAssertion<BillByEmailAttendance>>() 
            {
                new AttendanceAssertion<BillByEmailAttendance>()
            };

            _contractAssertions = new List<IAssertion<ContractCancellationAttendance>>()
            {
                new AttendanceAssertion<ContractCancellationAttendance>()
            };
        }

        public async Task<DueDateChangeAttendance> GetDueDatesAsync(Account account, Install facility)
        {
            var attendance = await _provider.GetDueDates(account, facility);
            // The attendance is returned only after every due-date assertion has run on it.
            Assert(attendance);
            return attendance;
        }

        public async Task<DueDateChangeAttendance> RegisterDueDateChangeAsync(Account account, Install facility, int date)
        {
            var attendance = await _provider.RegisterAttendance(account, facility, date);
            Assert(attendance);
            return attendance;
        }

        /// <summary>
        /// The loop runs the assertions in list order; if one throws, the rest are skipped and the
        /// exception reaches the caller.
        /// </summary>
        private void Assert(DueDateChangeAttendance attendance)
        {
            foreach (var assertion in _dueDateAssertions)
            {
                assertion.Assert(attendance);
            }
        }

        private void Assert(BillByEmailAttendance attendance)
        {
            foreach (var assertion in _emailAssertions)
            {
                assertion.Assert(attendance);
            }
        }

        private void Assert(ContractCancellationAttendance attendance)
        {
            foreach (var assertion in _contractAssertions)
            {
                assertion.Assert(attendance);
            }
        }

        public async Task<BillByEmailAttendance> GetBillByEmailInfo(Account account, Install facility)
        {
            var attendance = await _provider.GetBillByEmailInfo(account, facility);
            Assert(attendance);
            return attendance;
        }

        public async Task<BillByEmailAttendance> ChangeBillByEmail(Account account, Install facility, string emailAddress, bool enable, string confirmationCode)
        {
            // This starts as null and is set inside the delegate, so it is returned unchanged if
            // the delegate never reaches the provider call.
            BillByEmailAttendance billByEmail = null;
            await ExecuteAsync(async delegate
            {
                // InstallNumber and Address come from the facility, so a null facility fails here,
                // before validation or any provider call.
                var request = new BillByEmailRequest
                {
                    Account = account,
                    InstallNumber = facility.Id,
                    Address = facility.Address,
                    EmailAddress = emailAddress,
                    BillByMailStatus = enable,
                    BillByMailConfirmationCode = confirmationCode
                };

                // Field validation runs before the provider call and before the attendance
                // assertions.
                _billByEmailFieldValidator.Validate(request);

                billByEmail = await _provider.ChangeBillByEmail(request);
                Assert(billByEmail);
            }, null, true);
            return billByEmail;
        }
        public async Task SendValidationCode(Account account, Install facility, string email, bool isResendMail = false)
        {
            // A resend passes the name "ResendValidationCode" and false to ExecuteAsync, while a
            // first send passes null and true.
            await ExecuteAsync(() => _provider.SendValidationCode(account, facility, email, isResendMail),
                isResendMail ? "ResendValidationCode" : null, 
                !isResendMail);
        }

        public async Task<bool> VerifyIdCard(Account account, Install facility, string number, string expediter)
        {
            bool result = false;

            await ExecuteAsync(async delegate
            {
                result = await _provider.VerifyIdCard(account.CustomerId, facility.Id, number, expediter);

                // A false verification becomes an AggregateException wrapping an ArgumentException
                // named IdCardNumberInvalid, so the rejection is raised inside ExecuteAsync rather
                // than passed back as false.
                if (!result)
                    throw new AggregateException(new ArgumentException("Argument is invalid.", "IdCardNumberInvalid"));
            }, null, true);

            return result;
        }

        public async Task<ContractCancellationAttendance> RegisterContractCancellation(
            Account account,
            Install facility,
            string idCardNumber,
            string idCardExpediter,
            string readingNumber,
            bool requestInstallShutDown)
        {
            var attendance = await _provider.RegisterContractCancellation(account, facility, idCardNumber, idCardExpediter, readingNumber, requestInstallShutDown);
            Assert(attendance);
            return attendance;
        } 

        public async Task<string> GetDeliveryAddress(Account account, Install facility)
        {
            var attendanceAssertion = new AttendanceAssertion<CurrentAddressAttendance>();

            var attendance = 
                await CallProvider(attendanceAssertion, () => _provider.GetDeliveryAddress(account.CustomerId, facility.Id));

            // The provider is queried again here, and a null result from this second lookup raises
            // ArgumentException instead of returning an address.
            if (await _provider.GetDeliveryAddress(account.CustomerId, facility.Id) == null)
                throw new ArgumentException("Delivery Address not found");
            return attendance.DeliveryAddress;
        }

        public async Task<Attendance> ChangeAddress(Account account, Install facility, Address address, AddressDetailed addressDetailed = null)
        {
            // When a detailed address is supplied it takes precedence and the plain address
            // argument is ignored.
            var addressTo = addressDetailed == null ? address : ConvertToAddress(addressDetailed);

            var attendanceAssertion = new AttendanceAssertion<Attendance>();

            return await CallProvider(attendanceAssertion, () => _provider.ChangeAddress(account, facility.Id, addressTo));
        }

        public Address ConvertToAddress(AddressDetailed addressDetailed)
        {
            // Street1 joins street, number and complement; for example Street "Main", Number "10",
            // Complement "Apt 2" gives "Main 10 – Apt 2", and a blank complement gives "Main 10 "
            // with a trailing space. Neighborhood moves into Street2.
            return new Address
            {
                City = addressDetailed.City,
                State = addressDetailed.State,
                Zipcode = addressDetailed.Zipcode,
                Street1 = $"{addressDetailed.Street} {addressDetailed.Number} {(string.IsNullOrWhiteSpace(addressDetailed.Complement) ? string.Empty : $"– {addressDetailed.Complement}")}",
                Street2 = addressDetailed.Neighborhood
            };
        }
    }
}
