/*
 * Enumerates the extended states of a protection component, from NotApplicable to Running.
 */
namespace NorveVia.Kis.UI.AIScamProtection
{
    public enum ProtectionComponentExtendedState
    {
        NotApplicable,
        Stopped,
        Blocked,
        Malfunction,
        Initializing,
        Running
    }
}
