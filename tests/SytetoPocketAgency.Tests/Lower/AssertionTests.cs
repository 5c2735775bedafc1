/*
 * Unit tests for the assertions that turn the numeric code of a server attendance into an
 * exception. Failed wraps a C2M2Exception with the given code and a fixed protocol in an
 * Attendance. Each test passes that attendance to AttendanceAssertion or DebtAssertion and checks
 * the outcome. The outcome is a typed attendance exception carrying the protocol, a service
 * exception, field errors, nothing, or a plain Exception for an unknown code.
 */
using System;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Core;
using DebtAssertion = Syteto.PocketAgency.Core.Assertions.DebtAssertion;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;
using Xunit;

namespace Syteto.PocketAgency.Tests.Lower
{
    public class AssertionTests
    {
        private static Attendance Failed(int? code)
        {
            // The protocol is fixed so every mapped exception can be checked for carrying it over.
            return new Attendance(new C2M2Exception { Code = code, Protocol = "2024000123" });
        }

        /// <summary>
        /// Several codes share one type: 1 and 23, 3 and 4, 22 and 25.
        /// </summary>
        [Theory]
        [InlineData(1, typeof(PendingInstallationException))]
        [InlineData(3, typeof(ClientWithoutContractException))]
        [InlineData(4, typeof(ClientWithoutContractException))]
        [InlineData(5, typeof(NotLowVoltageException))]
        [InlineData(6, typeof(GlobalizedBillException))]
        [InlineData(8, typeof(IncompatibleAverageConsumptionException))]
        [InlineData(9, typeof(AttendanceInProgressException))]
        [InlineData(15, typeof(NightRateException))]
        [InlineData(16, typeof(LacksMeterInstalledException))]
        [InlineData(17, typeof(ScheduledMaintenanceException))]
        [InlineData(19, typeof(DueDateRecentlyChangedException))]
        [InlineData(20, typeof(NoEmailAvailableException))]
        [InlineData(22, typeof(InvalidDateException))]
        [InlineData(23, typeof(PendingInstallationException))]
        [InlineData(24, typeof(BillAlreadyNotifiedException))]
        [InlineData(25, typeof(InvalidDateException))]
        [InlineData(102, typeof(ReadingAlreadyInvoiced))]
        [InlineData(105, typeof(CutOffForRepairAlreadyRequested))]
        public void Code_becomes_attendance_exception_with_protocol(int code, Type type)
        {
            // Record.Exception gives null when nothing is thrown, which IsType then rejects, so a
            // code that passes silently fails the test.
            var exception = Record.Exception(() => new AttendanceAssertion<Attendance>().Assert(Failed(code)));

            // IsType checks the exact type, so a subclass or base class of the expected exception
            // fails.
            Assert.IsType(type, exception);
            Assert.Equal("2024000123", ((AttendanceException)exception).Protocol);
        }

        [Theory]
        [InlineData(11, typeof(ServiceUnavailableException))]
        [InlineData(12, typeof(ServiceUnavailableException))]
        [InlineData(101, typeof(OutdatedClientException))]
        public void Code_becomes_service_exception(int code, Type type)
        {
            Assert.IsType(type, Record.Exception(() => new AttendanceAssertion<Attendance>().Assert(Failed(code))));
        }

        [Theory]
        [InlineData(2, "InstallationNumber")]
        [InlineData(412, "ConfirmationCodeInvalid")]
        public void Code_becomes_field_error(int code, string field)
        {
            // These codes raise validation errors naming one field each, read through the helper
            // in ValidatorTests.
            Assert.Equal(new[] { field }, ValidatorTests.Errors(() => new AttendanceAssertion<Attendance>().Assert(Failed(code))));
        }

        [Fact]
        public void Missing_or_zero_code_is_success()
        {
            var assertion = new AttendanceAssertion<Attendance>();

            assertion.Assert(Failed(null));
            assertion.Assert(Failed(0));
        }

        [Fact]
        public void Average_consumption_codes_pass_through()
        {
            // Code 7 must not throw, unlike its neighbours 6 and 8.
            new AttendanceAssertion<Attendance>().Assert(Failed(7));
        }

        [Fact]
        public void Unmapped_code_fails_naming_it()
        {
            // Throws requires exactly Exception, not a subclass, and the message must include the
            // unknown code.
            var exception = Assert.Throws<Exception>(() => new AttendanceAssertion<Attendance>().Assert(Failed(999)));

            Assert.Contains("999", exception.Message);
        }

        [Fact]
        public void Debts_must_be_present_after_the_code_check()
        {
            var assertion = new DebtAssertion();

            assertion.Assert(new DebtAttendance { Code = 0, Debts = new[] { new Debt { BillId = "1" } } });
            // Without an error code, an empty debt list throws NoPendingDebtsException carrying
            // the attendance protocol.
            Assert.Equal("2024000123", Assert.Throws<NoPendingDebtsException>(() => assertion.Assert(new DebtAttendance { Protocol = "2024000123", Debts = new Debt[0] })).Protocol);
            // The code check comes first, so an in-progress code wins over the empty debt list.
            Assert.Throws<AttendanceInProgressException>(() => assertion.Assert(new DebtAttendance(new C2M2Exception(C2M2ExceptionCode.SERVICE_IN_PROGRESS)) { Debts = new Debt[0] }));
            // Code 10 with Debts left unset also ends in NoPendingDebtsException.
            Assert.Throws<NoPendingDebtsException>(() => assertion.Assert(new DebtAttendance(new C2M2Exception { Code = 10 })));
        }
    }
}
