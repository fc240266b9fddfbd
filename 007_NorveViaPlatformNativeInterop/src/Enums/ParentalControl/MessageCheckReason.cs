/*
 * Reasons for a message check result. Members count up from eReasonNone (0) to
 * eReasonPersonalInfoSending (5).
 */
namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

public enum MessageCheckReason
{
    eReasonNone = 0,
    eReasonContactInWhiteList,
    eReasonContactInBlackList,
    eReasonUnknownContactAllowed,
    eReasonUnknownContactSuppressed,
    eReasonPersonalInfoSending
}
