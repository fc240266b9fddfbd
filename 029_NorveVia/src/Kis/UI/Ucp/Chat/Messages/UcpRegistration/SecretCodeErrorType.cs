/*
 * Reasons a secret code step can fail; None, the zero default, means no error.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration {
    public enum SecretCodeErrorType {
        None,
        WrongSecretCode,
        SecretCodeExpired,
        TooManyAttempts,
        NetworkError,
        RenewalError,
        ChangeFactorError
    }
}
