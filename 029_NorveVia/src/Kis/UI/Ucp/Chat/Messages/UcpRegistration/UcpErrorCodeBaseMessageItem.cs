/*
 * Holds the secret-code error state of a registration chat message. It maps UcpResultCode values
 * to SecretCodeErrorType and notifies bindings of the change.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

public abstract class UcpErrorCodeBaseMessageItem : UcpBaseMessageItem
{
    public SecretCodeErrorType Error { get; private set; }

    public bool HasError
        => Error != SecretCodeErrorType.None;

    public virtual void SetError(UcpResultCode resultCode)
    {
        // Success clears the error. Any code not listed falls to DefaultError, which is
        // NetworkError unless a subclass overrides it.
        Error = resultCode switch
        {
            UcpResultCode.Success
                => SecretCodeErrorType.None,
            UcpResultCode.SecretCodeExpired
                => SecretCodeErrorType.SecretCodeExpired,
            UcpResultCode.WrongSecretCode
                => SecretCodeErrorType.WrongSecretCode,
            UcpResultCode.SecretCodeAttemptsExceeded
                => SecretCodeErrorType.TooManyAttempts,
            UcpResultCode.WrongAlternateFactorId => SecretCodeErrorType.ChangeFactorError,
            _ => DefaultError
        };

        // HasError is computed from Error, so it must be raised too, or bound views keep the old
        // value.
        RaisePropertyChanged(nameof(Error));
        RaisePropertyChanged(nameof(HasError));
    }

    /// <summary>
    /// Subclasses override this to choose what unlisted result codes become.
    /// </summary>
    protected virtual SecretCodeErrorType DefaultError
        => SecretCodeErrorType.NetworkError;
}
