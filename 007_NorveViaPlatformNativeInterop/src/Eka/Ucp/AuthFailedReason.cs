namespace NorveVia.Platform.NativeInterop.Eka.Ucp;

/// <summary>
/// Why an authorization session failed (AuthorizationSessionState reads it as a 32-bit value at 4):
/// the reasons the session service gives their own result codes. Zero names no reason, so an unset
/// field takes the service's default arm.
/// </summary>
public enum AuthFailedReason
{
    UnblockTimeoutNotPassed = 1,
    EmailConfirmationTimeoutNotPassed
}
