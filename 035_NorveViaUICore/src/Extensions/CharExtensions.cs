/*
 * Sorts one character into LetterCategory flags for password validation. Digits and listed special
 * symbols return a single flag straight away. Any other character gets one script flag (Cyrillic,
 * ASCII Latin or Other), plus a case flag when char.IsUpper or char.IsLower applies. For example,
 * 'Ж' gives CyrillicSymbol | CapitalLetter, and 'é' gives Other | SmallLetter.
 */
using System.Text.RegularExpressions;
using NorveVia.UI.Core.Enums.PasswordValidation;

namespace NorveVia.UI.Core.Extensions;

public static class CharExtensions
{
    private const string SpecialChars = "~!?@#$%^&*_-+()[]{}></\\|\"'.,:;";

    public static LetterCategory GetLetterCategory(this char letter)
    {
        if (char.IsDigit(letter))
        {
            return LetterCategory.Digit;
        }

        // Digits and these symbols return early, so they never get case or script flags.
        if (SpecialChars.IndexOf(letter) != -1)
        {
            return LetterCategory.SpecialSymbol;
        }

        var letterCategory = LetterCategory.None;
        // Cyrillic is tested before the ASCII-only Latin pattern, so letters such as 'é' fall to
        // Other.
        if (Regex.IsMatch(letter.ToString(), @"\p{IsCyrillic}"))
        {
            letterCategory |= LetterCategory.CyrillicSymbol;
        }
        else if (Regex.IsMatch(letter.ToString(), @"^[a-zA-Z]+$"))
        {
            letterCategory |= LetterCategory.LatinSymbol;
        }
        else
        {
            letterCategory |= LetterCategory.Other;
        }

        // Characters without case, such as CJK ideographs, get only their script flag.
        if (char.IsUpper(letter))
        {
            letterCategory |= LetterCategory.CapitalLetter;
        }

        if (char.IsLower(letter))
        {
            letterCategory |= LetterCategory.SmallLetter;
        }

        return letterCategory;
    }
}
