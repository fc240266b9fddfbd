/*
 * Whether a performance feature is unavailable, not yet configured, or configured.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Performance {
    public enum PerformanceFeatureState {
        Unavailable,
        NotConfigured,
        Configured
    }
}
