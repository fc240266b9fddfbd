namespace NorveVia.Platform.NativeInterop.Eka.Ucp;

/// <summary>
/// The stage an authorization session has reached (AuthorizationSessionState reads it as a 32-bit
/// value at 0): the members the session service switches on, in the order a sign-in passes them.
/// </summary>
public enum AuthStage
{
    CheckFirstFactor,
    CheckSecondFactor,
    CreateAccount,
    AuthSucceed,
    AuthFailed
}
