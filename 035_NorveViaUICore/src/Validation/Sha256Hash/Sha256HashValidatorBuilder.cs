namespace NorveVia.UI.Core.Validation.Sha256Hash;

public sealed class Sha256HashValidatorBuilder : BaseValidatorBuilder<Sha256HashValidationError>
{
    /// <summary>
    /// Settings are read when InternalValidate runs, not when the builder is made.
    /// </summary>
    private bool _allowAsterisk;

    /// <summary>
    ///     Allows a single '*' character to be accepted as a hash.
    /// </summary>
    /// <remarks> Method must be called before <see cref="BaseValidatorBuilder{TResult}.Validate" /> </remarks>
    /// <returns>Validator builder itself for chain-calls pattern.</returns>
    public IValidatorBuilder<Sha256HashValidationError> AllowAsterisk()
    {
        _allowAsterisk = true;
        return this;
    }

    protected override Sha256HashValidationError InternalValidate(string hash, out bool isSuccessResult)
    {
        // Order matters: empty is tested first, then the asterisk, so "*" is accepted before the
        // length check would reject it.
        var checker = new ValueChecker<Sha256HashValidationError>(
            c => string.IsNullOrWhiteSpace(c)
                ? Sha256HashValidationError.EmptyHash
                : _allowAsterisk && c.Equals("*", StringComparison.Ordinal)
                    ? Sha256HashValidationError.Ok
                    : c.Length != HashLength
                        ? Sha256HashValidationError.InvalidLength
                        : IsValidSymbols(c)
                            ? Sha256HashValidationError.Ok
                            : Sha256HashValidationError.InvalidSimbols
        );
        var result = checker.Validate(hash);
        isSuccessResult = result == Sha256HashValidationError.Ok;
        return result;
    }

    private static bool IsValidSymbols(string hash)
    {
        // Only ASCII 0-9 is accepted as a digit; letters are case-insensitive hex.
        return hash.All(ch => ch is >= '0' and <= '9' || ch is >= 'a' and <= 'f' || ch is >= 'A' and <= 'F');
    }

    /// <summary>
    /// 64 hex characters is 32 bytes.
    /// </summary>
    private const int HashLength = 64;
    private const string Asterisk = "*";
}
