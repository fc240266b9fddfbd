/*
 * Holds a required, non-null function that maps an input string to an error enum value.
 */
namespace NorveVia.UI.Core.Validation;

public sealed class ValueChecker<TError>(Func<string, TError> validate) where TError : Enum
{
    public Func<string, TError> Validate { get; } = Guard.EnsureArgumentIsNotNull(validate);
}
