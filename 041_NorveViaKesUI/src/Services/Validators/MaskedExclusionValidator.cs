using System.Text.RegularExpressions;

namespace NorveVia.Kes.UI.Services.Validators;

/// <summary>
///     Provides methods for validating masked exclusions.
/// </summary>
public static class MaskedExclusionValidator
{
    private static readonly Regex _maskedValueRegex = new(
        @"^(?:~|[a-zA-Z]\:)?(?:[\w\s\.\-\(\)]*[\/\\]?|\*(?:[\w\.\-]*|\/?)*|\*\*(?:[\w\.\-]*|\/?)*|\?(?:[\w\.\-]|\/?))*$"
        , RegexOptions.Compiled
    );

    /// <summary>
    ///     Determines whether the specified masked value is valid.
    /// </summary>
    /// <param name="maskedValue">The masked value.</param>
    /// <returns><c>true</c> if the masked value is valid; otherwise, <c>false</c>.</returns>
    public static bool IsValid(string maskedValue) => !maskedValue.Contains("**/*") && _maskedValueRegex.IsMatch(maskedValue);
}
