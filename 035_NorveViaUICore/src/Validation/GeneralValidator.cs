/*
 * Runs checkers in collection order and returns the first result not equal to okResult, or
 * okResult when all pass; the collection must be non-empty.
 */
namespace NorveVia.UI.Core.Validation;

public sealed class GeneralValidator<TResult>(ICollection<ValueChecker<TResult>> checks, TResult okResult)
    where TResult : Enum
{
    private readonly ICollection<ValueChecker<TResult>> _checkers = checks.EnsureArgumentCollectionIsNotNullOrEmpty();

    public TResult Validate(string input)
    {
        foreach (var checker in _checkers)
        {
            var checkResult = checker.Validate(input);
            if (!checkResult.Equals(okResult)) return checkResult;
        }

        return okResult;
    }
}
