/*
 * Checks the form field validators, SimulatorManager and ValidationManager. Most of them collect
 * every bad field and throw them together as one AggregateException of ArgumentExceptions; Errors
 * turns that into the ParamName list, so each assertion fixes both which fields failed and in what
 * order. A missing field reports a name ending in Empty, while a present but wrong value reports
 * the Invalid suffix or the bare field name. The simulator tests run over a repository that knows
 * a single piece of equipment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Core.Managers;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Persistence.Repositories;
using Torbevan.C2M2.Data.Model;
using Xunit;

namespace Syteto.PocketAgency.Tests.Lower
{
    public class ValidatorTests
    {
        private const string Cpf = "529.982.247-25";
        private const string Mobile = "(11) 98765-4321";

        /// <summary>
        /// Parameter names of the field errors thrown together, in order.
        /// </summary>
        internal static string[] Errors(Action action)
        {
            // The cast means any inner exception that is not an ArgumentException fails the test
            // with an InvalidCastException.
            return Assert.Throws<AggregateException>(action).InnerExceptions
                .Select(e => ((ArgumentException)e).ParamName).ToArray();
        }

        [Fact]
        public void Account_fields_report_every_bad_field_and_email_is_optional()
        {
            var validator = new AccountFieldValidator();

            // Email may be left out or given; both forms pass.
            validator.Validate(new Account { CustomerId = "7000000001", CpfCnpj = Cpf, MobileNumber = Mobile });
            validator.Validate(new Account { CustomerId = "7000000001", CpfCnpj = Cpf, MobileNumber = Mobile, Email = "ana.silva@mail.com.br" });
            // Empty customer number and CPF and a missing mobile each report the Empty form, while
            // a missing email reports nothing.
            Assert.Equal(new[] { "CustomerNumberEmpty", "CpfCnpjEmpty", "MobileNumberEmpty" },
                Errors(() => validator.Validate(new Account { CustomerId = "", CpfCnpj = "" })));
            // With values present, 3000000001 is rejected as a customer number where 7000000001
            // passes, the CPF fails on its check digit and the mobile on its leading 5; only email
            // uses the Invalid suffix.
            Assert.Equal(new[] { "CustomerNumber", "CpfCnpj", "MobileNumber", "EmailInvalid" },
                Errors(() => validator.Validate(new Account { CustomerId = "3000000001", CpfCnpj = "529.982.247-26", MobileNumber = "(11) 5765-4321", Email = "ana@mail" })));
        }

        [Fact]
        public void Sign_in_needs_customer_number_or_cpf_and_an_installation_number()
        {
            var validator = new AccountAndInstallFieldValidator();

            // Either CPF or customer number is enough next to a valid installation number.
            validator.Validate(new Account { CpfCnpj = Cpf }, new Install { Id = "3012345678" });
            validator.Validate(new Account { CustomerId = "7000000001" }, new Install { Id = "3012345678" });
            Assert.Equal(new[] { "InstallationNumber" },
                Errors(() => validator.Validate(new Account { CustomerId = "7000000001" }, new Install { Id = "4012345678" })));
            // Installation is reported before CPF, and a nine-digit installation number fails like
            // one starting with 4.
            Assert.Equal(new[] { "InstallationNumber", "CpfCnpj" },
                Errors(() => validator.Validate(new Account { CpfCnpj = "529.982.247-26" }, new Install { Id = "301234567" })));
            Assert.Equal(new[] { "CustomerNumber" },
                Errors(() => validator.Validate(new Account { CustomerId = "70000000" }, new Install { Id = "3012345678" })));
            // An empty CPF beside a bad customer number reports nothing for CPF.
            Assert.Equal(new[] { "CustomerNumber" },
                Errors(() => validator.Validate(new Account { CustomerId = "70000000", CpfCnpj = "" }, new Install { Id = "3012345678" })));
            // With neither identifier, both are reported as empty, CPF before customer number.
            Assert.Equal(new[] { "InstallationNumberEmpty", "CpfCnpjEmpty", "CustomerNumberEmpty" },
                Errors(() => validator.Validate(new Account(), new Install())));
        }

        [Fact]
        public void Contact_requires_message_subject_mobile_and_email()
        {
            var validator = new ContactFieldValidator();

            // A body of 1500 characters is the longest one accepted.
            validator.Validate(new Contact { Body = new string('a', 1500), Subject = "Conta", MobilePhone = Mobile, Email = "ana@mail.com" });
            Assert.Equal(new[] { "ContactMessageEmpty", "ContactSubjectEmpty", "MobileNumberEmpty", "EmailEmpty" },
                Errors(() => validator.Validate(new Contact { Body = "Mensagem *" })));
            Assert.Equal(new[] { "ContactMessageEmpty" },
                Errors(() => validator.Validate(new Contact { Body = "  ", Subject = "Conta", MobilePhone = Mobile, Email = "ana@mail.com" })));
            Assert.Equal(new[] { "ContactMessageInvalid", "MobileNumber", "EmailInvalid" },
                Errors(() => validator.Validate(new Contact { Body = new string('a', 1501), Subject = "Conta", MobilePhone = "1234", Email = "ana@" })));
        }

        [Theory]
        [InlineData("aB3dE9", null)]
        [InlineData(" ", "ConfirmationCodeEmpty")]
        [InlineData("aB-dE9", "ConfirmationCodeInvalid")]
        public void Bill_by_email_code_is_six_letters_or_digits(string code, string error)
        {
            // A null error in the row means the code must pass without throwing.
            Action validate = () => new BillByEmailFieldValidator().Validate(new BillByEmailRequest { BillByMailConfirmationCode = code });

            if (error == null)
                validate();
            else
                Assert.Equal(new[] { error }, Errors(validate));
        }

        [Fact]
        public void Call_me_requires_name_and_valid_mobile()
        {
            var validator = new CallMeValidator();

            validator.Validate(new CallMeRequest { Name = "Ana", MobileNumber = Mobile });
            // An empty name and a nine-digit mobile that doesn't start with 9 are both reported.
            Assert.Equal(new[] { "NameEmpty", "MobileNumber" },
                Errors(() => validator.Validate(new CallMeRequest { Name = "", MobileNumber = "(11) 88765-4321" })));
            // A missing mobile reports only the Empty form.
            Assert.Equal(new[] { "MobileNumberEmpty" },
                Errors(() => validator.Validate(new CallMeRequest { Name = "Ana" })));
        }

        /// <summary>
        /// A fixed repository giving one TV of candle power 100, the only equipment the simulator
        /// tests know.
        /// </summary>
        private class EquipmentRepository : ISimulatorRepository
        {
            public IEnumerable<Equipment> GetEquipments()
            {
                return new[] { new Equipment { Type = "TV", CandlePower = 100 } };
            }
        }

        [Fact]
        public void Equipment_simulation_checks_ranges_and_known_equipment()
        {
            var manager = new SimulatorManager(new EquipmentRepository());
            var tv = manager.GetEquipments().Single();
            var calculation = new EquipmentCalculation(tv, "5", "30");

            manager.Simulate(calculation);
            // The asserted 15 equals 100 × 5 × 30 / 1000.
            Assert.Equal(15f, float.Parse(calculation.Simulate()));
            // 24 and 31 pass while 25 and 32 fail below, so they are the inclusive upper limits,
            // and the zeros below show 0 is out of range.
            manager.Simulate(new EquipmentCalculation(tv, "24", "31"));
            Assert.Equal(new[] { "DaysPerMonthEmpty", "HoursPerDayEmpty", "EquipmentEmpty" },
                Errors(() => manager.Simulate(new EquipmentCalculation(new Equipment(), "", "x"))));
            Assert.Equal(new[] { "DaysPerMonthInvalid", "HoursPerDayInvalid", "EquipmentInvalid" },
                Errors(() => manager.Simulate(new EquipmentCalculation(new Equipment { Type = "Radio" }, "25", "32"))));
            Assert.Equal(new[] { "DaysPerMonthInvalid", "HoursPerDayInvalid", "EquipmentEmpty" },
                Errors(() => manager.Simulate(new EquipmentCalculation(null, "0", "0"))));
        }

        [Fact]
        public void Candle_power_simulation_reads_decimal_comma_and_needs_positive_power()
        {
            var manager = new SimulatorManager(new EquipmentRepository());
            // The power is read with a decimal comma, so "60,5" means 60.5.
            var calculation = new CandlePowerCalculation("60,5", "2", "10");

            manager.Simulate(calculation);
            // The asserted 1.21 equals 60.5 × 2 × 10 / 1000; it is compared to four decimal places
            // to allow for float rounding.
            Assert.Equal(1.21f, float.Parse(calculation.Simulate()), 4);
            Assert.Equal(new[] { "CandlePowerInvalid" },
                Errors(() => manager.Simulate(new CandlePowerCalculation("0", "2", "10"))));
            Assert.Equal(new[] { "DaysPerMonthEmpty", "HoursPerDayEmpty", "CandlePowerEmpty" },
                Errors(() => manager.Simulate(new CandlePowerCalculation("x", null, null))));
        }

        [Fact]
        public void Id_card_needs_number_and_issuer()
        {
            var manager = new ValidationManager();

            manager.ValidateDocInfo("123456", "SSP", "required");
            // The issuer is reported before the number, and a whitespace issuer counts as missing;
            // the third argument begins each message.
            var errors = Assert.Throws<AggregateException>(() => manager.ValidateDocInfo(null, " ", "required")).InnerExceptions.Cast<ArgumentException>();
            Assert.Equal(new[] { ValidationTypes.ID_CARD_EXPEDITER_EXEPTION, ValidationTypes.ID_CARD_NUMBER_EXEPTION }, errors.Select(e => e.ParamName));
            Assert.All(errors, e => Assert.StartsWith("required", e.Message));
        }

        [Fact]
        public void Temporary_connection_needs_five_days_for_three_phase_and_two_otherwise()
        {
            var manager = new ValidationManager();
            var threePhase = new TemporaryConnection { InstallType = "TRIFÁSICO" };
            var singlePhase = new TemporaryConnection { InstallType = "monofásico" };
            // Days are counted from today's date at midnight.
            var today = DateTime.Now.Date;

            // Five days ahead is the earliest three-phase date and two days the earliest
            // otherwise; one day less throws a single ArgumentException, not an aggregate.
            manager.ValidateDateTemporaryConnection(today.AddDays(5), threePhase);
            manager.ValidateDateTemporaryConnection(today.AddDays(2), singlePhase);
            Assert.Equal(ValidationTypes.THREE_PHASE_DATE_EXEPTION,
                Assert.Throws<ArgumentException>(() => manager.ValidateDateTemporaryConnection(today.AddDays(4), threePhase)).ParamName);
            Assert.Equal(ValidationTypes.TEMPORARY_CONNECTION_DATE_EXEPTION,
                Assert.Throws<ArgumentException>(() => manager.ValidateDateTemporaryConnection(today.AddDays(1), singlePhase)).ParamName);
        }

        [Fact]
        public void Paid_bill_date_is_required_and_not_in_the_future()
        {
            var manager = new ValidationManager();

            // A moment in the past is accepted, null reports the empty-date error and tomorrow the
            // invalid-date error.
            manager.ValidatePaidBillDate(DateTime.Now.AddMinutes(-1), "required");
            Assert.Equal(new[] { ValidationTypes.NOTIFY_PAIDBILL_EMPTY_DATE_EXEPTION }, Errors(() => manager.ValidatePaidBillDate(null, "required")));
            Assert.Equal(new[] { ValidationTypes.NOTIFY_PAIDBILL_INVALID_DATE_EXEPTION }, Errors(() => manager.ValidatePaidBillDate(DateTime.Now.AddDays(1), "required")));
        }

        [Fact]
        public void Damage_cause_and_required_text_must_be_given()
        {
            var manager = new ValidationManager();

            manager.ValidatePossibleDamageCause("Raio");
            // Unlike the other checks here, whitespace counts as given; only the empty string
            // fails, and its message is the field name.
            manager.ValidateRequiredTextField(" ", "Name");
            Assert.Equal(new[] { ValidationTypes.POSSIBLE_DAMAGE_CAUSE_EXEPTION }, Errors(() => manager.ValidatePossibleDamageCause(" ")));
            Assert.Equal("Name", Assert.Throws<AggregateException>(() => manager.ValidateRequiredTextField("", "Name")).InnerExceptions.Single().Message);
        }
    }
}
