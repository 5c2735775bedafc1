/*
 * Pins the document-number, postal-code and phone helpers from the contract models: check-digit
 * validation for CPF and CNPJ, the combined CPF/CNPJ check, parsing of punctuated text, and masks
 * chosen by how many digits are present. Each test passes literal strings straight into static
 * helpers or into a model's ToString, so the tests share no state.
 */
using Syteto.PocketAgency.Contract.Models;
using Xunit;

namespace Syteto.PocketAgency.Tests.Lower
{
    public class MaskTests
    {
        /// <summary>
        /// Each invalid row breaks one rule of the valid 52998224725, so a failure points at one
        /// branch: 52998224735 and 52998224724 each change one check digit, the repeated-digit row
        /// must fail whatever its check digits give, and the ten-digit row fails on length alone.
        /// </summary>
        [Theory]
        [InlineData("52998224725", true)]
        [InlineData("10000000108", true)]   // first check digit 11 - 1 = 10 becomes 0
        [InlineData("52998224735", false)]  // first check digit wrong
        [InlineData("52998224724", false)]  // second check digit wrong
        [InlineData("11111111111", false)]  // one repeated digit
        [InlineData("5299822472", false)]   // too short
        public void Cpf_checks_both_check_digits(string value, bool valid)
        {
            Assert.Equal(valid, Cpf.IsValid(value));
        }

        /// <summary>
        /// The same rules for the fourteen-digit CNPJ: the rows ending 91 and 80 each alter one
        /// check digit of 11222333000181, all zeros must fail, and thirteen digits fail on length.
        /// </summary>
        [Theory]
        [InlineData("11222333000181", true)]
        [InlineData("11222333000191", false)]
        [InlineData("11222333000180", false)]
        [InlineData("00000000000000", false)]
        [InlineData("1122233300018", false)]
        public void Cnpj_checks_both_check_digits(string value, bool valid)
        {
            Assert.Equal(valid, Cnpj.IsValid(value));
        }

        /// <summary>
        /// Here the boolean means invalid, the reverse of the two theories above: masked CPF and
        /// CNPJ texts both pass, while a wrong check digit, letters, null and empty all count as
        /// invalid.
        /// </summary>
        [Theory]
        [InlineData("529.982.247-25", false)]
        [InlineData("11.222.333/0001-81", false)]
        [InlineData("529.982.247-26", true)]
        [InlineData("abc", true)]
        [InlineData(null, true)]
        [InlineData("", true)]
        public void CpfCnpj_accepts_masked_cpf_or_cnpj(string value, bool invalid)
        {
            Assert.Equal(invalid, CpfCnpj.IsNullOrInvalid(value));
        }

        [Fact]
        public void Cpf_and_cnpj_parse_with_their_punctuation()
        {
            // TryParse accepts the usual punctuation and keeps only the digits in Value.
            Assert.True(Cpf.TryParse("529.982.247-25", out var cpf) && cpf.Value == "52998224725");
            Assert.True(Cnpj.TryParse("11.222.333/0001-81", out var cnpj) && cnpj.Value == "11222333000181");
            // A bad check digit makes TryParse return false even when the punctuation is right.
            Assert.False(Cpf.TryParse("529.982.247-26", out cpf));
        }

        [Fact]
        public void CpfCnpj_masks_by_digit_count()
        {
            Assert.Equal("529.982.247-25", new CpfCnpj("52998224725").ToString());
            // The D format strips the mask back to bare digits, whichever input form was given.
            Assert.Equal("52998224725", new CpfCnpj("529.982.247-25").ToString("D"));
            Assert.Equal("11.222.333/0001-81", new CpfCnpj("11222333000181").ToString());
            // A partial input fills the groups as far as its digits reach: seven digits fill the
            // first two groups and one digit of the third.
            Assert.Equal("123.456.7", CpfCnpj.Mask.Format("1234567"));
            // A null value formats as an empty string rather than throwing.
            Assert.Equal(string.Empty, new CpfCnpj(null).ToString());
        }

        [Fact]
        public void PostalCode_keeps_digits_and_validates_masked_text()
        {
            // Value takes masked text; ToString() puts the mask back on, and ToString("D") gives
            // digits only.
            var postalCode = new PostalCode { Value = "01310-100" };

            Assert.Equal("01310100", postalCode.ToString("D"));
            Assert.Equal("01310-100", postalCode.ToString());
            // Four digits don't reach the dash, so they come back as typed.
            Assert.Equal("0131", PostalCode.Mask.Format("0131"));
            Assert.Equal("013101001", PostalCode.Mask.Format("013101001")); // no pattern: unchanged
            Assert.True(postalCode.IsValid("01310-100"));
            // IsValid checks the masked shape, so a first group of four digits fails.
            Assert.False(postalCode.IsValid("0131-100"));
            Assert.False(postalCode.IsValid(string.Empty));
        }

        /// <summary>
        /// A nine-digit number must begin with 9, which is why 88765-4321 fails; area code 10 is
        /// accepted while 01 is not, and a missing area code or null counts as invalid.
        /// </summary>
        [Theory]
        [InlineData("(11) 98765-4321", false)]
        [InlineData("(10) 8765-4321", false)]
        [InlineData("(11) 5765-4321", true)]   // 8 digits must start at 6 or more
        [InlineData("(11) 94765-4321", true)]  // 9 digits: 9 then 5 or more
        [InlineData("(11) 88765-4321", true)]
        [InlineData("(01) 98765-4321", true)]  // area code
        [InlineData("98765-4321", true)]       // no area code
        [InlineData(null, true)]
        public void MobileNumber_checks_area_code_and_prefix(string value, bool invalid)
        {
            Assert.Equal(invalid, MobileNumber.IsInvalid(value));
        }

        /// <summary>
        /// Landlines under area code 11 pass with a leading 3; a leading 6 fails, as do area code
        /// 20, a missing area code and null.
        /// </summary>
        [Theory]
        [InlineData("(11) 3456-7890", false)]
        [InlineData("(11) 6456-7890", true)]   // mobile prefix
        [InlineData("(20) 3456-7890", true)]   // area code
        [InlineData("3456-7890", true)]
        [InlineData(null, true)]
        public void PhoneNumber_checks_area_code_and_landline_prefix(string value, bool invalid)
        {
            Assert.Equal(invalid, PhoneNumber.IsInvalid(value));
        }

        [Fact]
        public void Phone_masks_by_digit_count()
        {
            // Eleven digits take the nine-digit mask and ten digits the eight-digit one.
            Assert.Equal("(11) 98765-4321", new MobileNumber("11987654321").ToString());
            Assert.Equal("(11) 8765-4321", new MobileNumber("1187654321").ToString());
            Assert.Equal("11987654321", new MobileNumber("(11) 98765-4321").ToString("D"));
            // The four digits 8765 become 876-5: partial input fills the mask's groups as far as
            // it goes, here with no parentheses.
            Assert.Equal("876-5", MobileNumber.Mask.Format("8765"));
            Assert.Equal("(11) 3456-7890", new PhoneNumber("1134567890").ToString());
            Assert.Equal("1134567890", new PhoneNumber("(11) 3456-7890").ToString("D"));
        }
    }
}
