/*
 * Reboot reasons as implicit ints, from Unspecified at 0 up to LOCAL_SCAN at 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka
{
    public enum AskRebootReason
    {
        Unspecified = 0,
        DebuggingMechanismsEnabled,
        DebuggingMechanismsDisabled,
        LOCAL_SCAN,
    }
}
