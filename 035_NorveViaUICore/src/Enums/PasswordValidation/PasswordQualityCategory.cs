using System;

namespace NorveVia.UI.Core.Enums.PasswordValidation;

/// <summary>
/// Password rules combine as bits. Each set bit marks one rule.
/// </summary>
[Flags]
public enum PasswordQualityCategory
{
    None = 0,
    /// <summary>
    /// The X limits come from IPasswordQualitySettings minimum and maximum lengths.
    /// </summary>
    AtLeastXLetters = 1 << 0,
    NoMoreXLetters = 1 << 1,
    AtLeastOneDigit = 1 << 2,
    AllowedLettersOnly = 1 << 3,
    UppercaseAndLowercaseLetters = 1 << 4,
    Confirmed = 1 << 5,
    AtLeastOneSpecialSymbol = 1 << 6,
    AtLeastOneUppercase = 1 << 7,
    /// <summary>
    /// A separate bit, so a password made only of digits can be recognized on its own.
    /// </summary>
    HasDigitsOnly = 1 << 8,
    // The password holds no white space (next free bit; the Kes policy rules ask for it).
    NoSpaces = 1 << 9,
}
