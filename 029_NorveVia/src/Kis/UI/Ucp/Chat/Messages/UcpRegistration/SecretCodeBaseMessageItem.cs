using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

/// <summary>
/// Base of the secret-code messages: shows the error of the step that pushed it, and reports
/// <c>defaultError</c> for a result code that has no secret-code error of its own.
/// </summary>
public abstract class SecretCodeBaseMessageItem : UcpErrorCodeBaseMessageItem
{
    private readonly SecretCodeErrorType _defaultError;

    protected SecretCodeBaseMessageItem(UcpResultCode errorCode, SecretCodeErrorType defaultError)
    {
        _defaultError = defaultError;
        SetError(errorCode);
    }

    protected override SecretCodeErrorType DefaultError => _defaultError;
}
