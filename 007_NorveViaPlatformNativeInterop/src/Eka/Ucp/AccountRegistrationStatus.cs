namespace NorveVia.Platform.NativeInterop.Eka.Ucp;

/// <summary>
/// Whether the account a session names is registered (AccountStateResponse reads it as a 32-bit
/// value at 0): the members the session service switches on.
/// </summary>
public enum AccountRegistrationStatus
{
    AccountNotExist,
    AccountExist,
    AccountLocked
}
