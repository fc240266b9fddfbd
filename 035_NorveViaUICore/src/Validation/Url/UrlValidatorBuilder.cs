/*
 * Collects URL checks into an ordered list run by GeneralValidator, so validation stops at the
 * first failing check. The format check is always first. Option methods only set fields, which the
 * check lambdas read at validation time, so options may be set before or after
 * MustSupportProtocols but must be set before Validate.
 */
namespace NorveVia.UI.Core.Validation.Url;

public sealed class UrlValidatorBuilder : BaseValidatorBuilder<UrlValidationError>
{
    private readonly UrlCheckerFactory _urlCheckerFactory = new();
    private bool _isProtocolMaybeUnspecified;
    private bool _disallowParameters;
    private string? _allowedMask;
    private readonly List<ValueChecker<UrlValidationError>> _checkers = [];

    public UrlValidatorBuilder()
    {
        AddCheck(key => _urlCheckerFactory.UrlChecker(key, _isProtocolMaybeUnspecified, _allowedMask, _disallowParameters));
    }

    /// <summary>
    /// The converted validator receives this builder's checker list, and through the lambdas it
    /// reads the same option fields.
    /// </summary>
    public static implicit operator GeneralValidator<UrlValidationError>(UrlValidatorBuilder builder)
    {
        return new GeneralValidator<UrlValidationError>(builder._checkers, UrlValidationError.Ok);
    }

    public UrlValidatorBuilder MustSupportProtocols(params NetworkProtocol[] protocols)
    {
        // Appended after the format check, so the protocol check only runs on urls that already
        // passed it.
        return AddCheck(
            address => _urlCheckerFactory.DomainSupportProtocolsChecker(
                address,
                protocols,
                _isProtocolMaybeUnspecified,
                _allowedMask,
                _disallowParameters));
    }

    public UrlValidatorBuilder ProtocolMaybeUnspecified()
    {
        _isProtocolMaybeUnspecified = true;
        return this;
    }

    public UrlValidatorBuilder AllowMask(string mask = "*")
    {
        _allowedMask = mask;
        return this;
    }

    public UrlValidatorBuilder DisallowParameters()
    {
        _disallowParameters = true;
        return this;
    }

    protected override UrlValidationError InternalValidate(string key, out bool isSuccessResult)
    {
        // A new GeneralValidator over the current list is built on each call.
        var general = new GeneralValidator<UrlValidationError>(_checkers, UrlValidationError.Ok);
        var result = general.Validate(key);
        isSuccessResult = result is UrlValidationError.Ok;
        return result;
    }

    private UrlValidatorBuilder AddCheck(Func<string, UrlValidationError> validateFunc)
    {
        _checkers.Add(new ValueChecker<UrlValidationError>(validateFunc));
        return this;
    }
}
