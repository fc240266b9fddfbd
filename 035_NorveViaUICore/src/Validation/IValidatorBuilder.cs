/*
 * Validates a string into a TResult and combines itself with another builder through Or.
 */
namespace NorveVia.UI.Core.Validation;

public interface IValidatorBuilder<TResult>
{
    TResult Validate(string data);

    IValidatorBuilder<TResult> Or(IValidatorBuilder<TResult> otherBuilder);
}
