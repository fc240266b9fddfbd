/*
 * Display states of a protection component, including paused and license-limited.
 */
namespace NorveVia.Kes.UI.Protection.ViewModel
{
    public enum KesProtectionComponentState
    {
        Green,
        Failed,
        Gray,
        Scheduled,
        Paused,
        NotSupportedByLicense,
    }
}
