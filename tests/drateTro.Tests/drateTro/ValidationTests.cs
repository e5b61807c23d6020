/*
 * Calls the validators for pension insurance number, tax identification number, IBAN and postcode
 * with valid and invalid samples. Each invalid sample changes one input of a valid case.
 */
using drateTro.ValidationFunctions;
using Xunit;

namespace drateTro.Tests.drateTro
{
    /// <summary>
    /// The checks of the employee master data: pension insurance number, tax identification
    /// number, IBAN and postcode.
    /// </summary>
    public class ValidationTests
    {
        [Fact]
        public void RVNummerWithMatchingGenderBirthDateAndCheckDigitIsValid()
        {
            var validation = new ValidationRVNummer();

            // The number is checked together with a second argument and a birth date, which must
            // match the six digits after the first two. On success, Errors stays empty.
            Assert.True(validation.IsValid("15070649C103", 1, "070649"));
            Assert.True(validation.IsValid("15070649M105", 1, "070649"));
            Assert.Empty(validation.Errors);
        }

        [Fact]
        public void RVNummerIsRefusedForWrongCheckDigitSerialBirthDateOrLength()
        {
            var validation = new ValidationRVNummer();

            // Each call changes one input of the valid case: the last digit, the second argument,
            // the birth date, and a removed digit with an empty birth date.
            Assert.False(validation.IsValid("15070649C104", 1, "070649"));
            Assert.False(validation.IsValid("15070649C103", 0, "070649"));
            Assert.False(validation.IsValid("15070649C103", 1, "080649"));
            Assert.False(validation.IsValid("1507064C103", 1, ""));
        }

        [Fact]
        public void IdentifikationsNummerChecksItsLastDigit()
        {
            var validation = new ValidationIdentifikationsNummer();

            Assert.True(validation.IsValid("86095742719"));
            // Only the last digit differs from the valid sample.
            Assert.False(validation.IsValid("86095742718"));
            Assert.False(validation.IsValid(""));
        }

        [Fact]
        public void IbanNeedsRemainderOneAndTheLengthOfItsCountry()
        {
            Assert.True(ValidationHelper.IbanChecksumCheck("DE89 3704 0044 0532 0130 00"));
            // An empty IBAN counts as valid, and spaces inside an IBAN are ignored.
            Assert.True(ValidationHelper.IbanChecksumCheck(""));
            Assert.False(ValidationHelper.IbanChecksumCheck("DE89370400440532013001"));
            // A changed last digit and a value one digit short are both refused.
            Assert.False(ValidationHelper.IbanChecksumCheck("DE8937040044053201300"));
        }

        [Fact]
        public void PostcodeFollowsThePatternOfItsCountry()
        {
            Assert.True(ValidationHelper.IsPlzValid("1234 AB", "NL"));
            // The country code is matched regardless of case.
            Assert.True(ValidationHelper.IsPlzValid("12345", "de"));
            Assert.False(ValidationHelper.IsPlzValid("1234", "DE"));
            // An unknown country code still refuses repeated hyphens and an 11-digit value.
            Assert.False(ValidationHelper.IsPlzValid("12--34", "XX"));
            Assert.False(ValidationHelper.IsPlzValid("12345678901", "XX"));
        }
    }
}
