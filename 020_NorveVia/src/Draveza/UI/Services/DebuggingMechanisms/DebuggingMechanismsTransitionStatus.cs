/*
 * Settled and in-progress states of debugging mechanisms, numbered from Disabled as 0.
 */
namespace NorveVia.Kis.UI.Services.DebuggingMechanisms
{
    public enum DebuggingMechanismsTransitionStatus
    {
        Disabled,
        Disabling,
        Enabled,
        Enabling
    }
}
