/*
 * Holds the debugging mechanisms' enabled flag and pending reboot flag, with a transition status
 * derived from both.
 */
namespace NorveVia.Kis.UI.Services.DebuggingMechanisms
{
    public struct DebuggingMechanismsState
    {
        public DebuggingMechanismsState(bool enabled, bool isPendingReboot)
        {
            IsPendingReboot = isPendingReboot;
            Enabled = enabled;
            // A pending reboot means the requested state has not taken effect yet, for example
            // enabled true with a pending reboot gives Enabling, while enabled false with none
            // gives Disabled.
            Status = enabled
                ? (isPendingReboot ? DebuggingMechanismsTransitionStatus.Enabling : DebuggingMechanismsTransitionStatus.Enabled)
                : (isPendingReboot ? DebuggingMechanismsTransitionStatus.Disabling : DebuggingMechanismsTransitionStatus.Disabled);
        }

        public DebuggingMechanismsTransitionStatus Status { get; }
        public bool IsPendingReboot { get; }
        public bool Enabled { get; }
    }
}
