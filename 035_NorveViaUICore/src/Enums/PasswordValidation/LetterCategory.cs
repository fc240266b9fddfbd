/*
 * Flag categories for password characters, one bit each; Letter combines CapitalLetter (1) and
 * SmallLetter (2), giving 3.
 */
using System;

namespace NorveVia.UI.Core.Enums.PasswordValidation;

[Flags]
public enum LetterCategory
{
    None = 0,
    CapitalLetter = 1 << 0,
    SmallLetter = 1 << 1,
    Digit = 1 << 2,
    SpecialSymbol = 1 << 3,
    CyrillicSymbol = 1 << 4,
    LatinSymbol = 1 << 5,
    Other = 1 << 6,

    Letter = CapitalLetter | SmallLetter,
}
