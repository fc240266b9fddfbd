using NorveVia.UI.Core.Validation.Sha256Hash;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class ValidatorTests
    {
        private static readonly string Hash = new string('a', 32) + new string('F', 16) + new string('0', 16);

        [Theory]
        [InlineData("", Sha256HashValidationError.EmptyHash)]
        [InlineData("abc", Sha256HashValidationError.InvalidLength)]
        [InlineData("*", Sha256HashValidationError.InvalidLength)]
        public void Sha256Hash_RejectsEmptyAndShortInput(string input, Sha256HashValidationError expected)
        {
            Assert.Equal(expected, new Sha256HashValidatorBuilder().Validate(input));
        }

        [Fact]
        public void Sha256Hash_AcceptsSixtyFourHexDigitsOfEitherCase()
        {
            Assert.Equal(Sha256HashValidationError.Ok, new Sha256HashValidatorBuilder().Validate(Hash));
        }

        [Fact]
        public void Sha256Hash_RejectsANonHexSymbol()
        {
            Assert.Equal(Sha256HashValidationError.InvalidSimbols, new Sha256HashValidatorBuilder().Validate("g" + Hash.Substring(1)));
        }

        [Fact]
        public void Sha256Hash_AcceptsALoneAsteriskOnlyWhenAllowed()
        {
            Assert.Equal(Sha256HashValidationError.Ok, new Sha256HashValidatorBuilder().AllowAsterisk().Validate("*"));
        }

        [Fact]
        public void Or_FirstSuccessWins_OtherwiseTheLastResultIsReturned()
        {
            var strict = new Sha256HashValidatorBuilder();

            Assert.Equal(Sha256HashValidationError.Ok, strict.Or(new Sha256HashValidatorBuilder().AllowAsterisk()).Validate("*"));
            Assert.Equal(Sha256HashValidationError.EmptyHash,
                new Sha256HashValidatorBuilder().Or(new Sha256HashValidatorBuilder()).Validate(" "));
        }
    }
}
