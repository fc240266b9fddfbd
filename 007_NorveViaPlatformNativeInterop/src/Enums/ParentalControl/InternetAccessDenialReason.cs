/*
 * Explicit codes 0 to 5 for internet access; eReasonAllowed (1) means access was not denied.
 */
namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

public enum InternetAccessDenialReason
{
    eReasonUndefined   = 0,
    eReasonAllowed     = 1,
    eReasonTimeLimit   = 2,
    eReasonTimeSpace   = 3,
    eReasonNotControlled = 4,
    eReasonShutdown    = 5
}
