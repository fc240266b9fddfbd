using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Core.Extensions;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The character categories the password rules count: a digit or a special symbol is that
    /// alone, a letter gets its script and its case, anything else is Other.
    /// </summary>
    public class CharExtensionsTests
    {
        [Theory]
        [InlineData('7', LetterCategory.Digit)]
        [InlineData('#', LetterCategory.SpecialSymbol)]
        [InlineData('Ж', LetterCategory.CyrillicSymbol | LetterCategory.CapitalLetter)]
        [InlineData('q', LetterCategory.LatinSymbol | LetterCategory.SmallLetter)]
        [InlineData('é', LetterCategory.Other | LetterCategory.SmallLetter)]
        [InlineData(' ', LetterCategory.Other)]
        public void EachCharacterGetsItsCategory(char letter, LetterCategory expected)
        {
            Assert.Equal(expected, letter.GetLetterCategory());
        }
    }
}
