using NorveVia.UI.Core.Validation.FilePath;
using NorveVia.UI.Core.Validation.Sha256Hash;

namespace NorveVia.UI.Core.Validation;

/// <summary>
/// How an edited value's validation result reads: undefined when nothing was entered, valid or undefined
/// when no error is to be shown (a value not yet validated shows none).
/// </summary>
public static class ValidationErrorExtensions
{
    public static bool IsUndefined(this FilePathValidationError error) => error == FilePathValidationError.Empty;

    public static bool IsValidOrUndefined(this FilePathValidationError error) =>
        error is FilePathValidationError.Ok or FilePathValidationError.Empty or FilePathValidationError.NotValidated;

    public static bool IsUndefined(this Sha256HashValidationError error) => error == Sha256HashValidationError.EmptyHash;

    public static bool IsValidOrUndefined(this Sha256HashValidationError error) =>
        error is Sha256HashValidationError.Ok or Sha256HashValidationError.EmptyHash or Sha256HashValidationError.NotValidated;
}
