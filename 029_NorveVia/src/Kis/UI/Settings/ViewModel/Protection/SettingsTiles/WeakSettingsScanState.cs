/*
 * How the weak settings scan runs: automatically, manually, or disabled.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles {
    public enum WeakSettingsScanState {
        IsLaunchedAutomatically,
        Manual,
        Disabled
    }
}
