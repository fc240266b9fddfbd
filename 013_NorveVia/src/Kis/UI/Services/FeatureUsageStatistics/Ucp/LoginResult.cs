/*
 * Six outcomes of a login attempt, from success to connection failure.
 */
namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;

public enum LoginResult
{
    Success,
    WrongCredentials,
    SecretCodeRequired,
    CaptchaRequired,
    Error,
    ConnectionError
}
