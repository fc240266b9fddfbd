/*
 * Lists the reasons an activation was cancelled; Unknown = 0 is the value an uninitialized
 * variable of this enum holds.
 */
namespace NorveVia.Kis.BL.Activation
{
    public enum CancellationReason
    {
        Unknown = 0,
        CancellationToken = 1,
        LicenseInstalled = 2,
        SwitchActivationWithStateStore = 3,
        LicenseReferenceResolved = 4,
        ActivationCompleted = 5,
        Timeout = 6,
        UserCancel = 7
    }
}
