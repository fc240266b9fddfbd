using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;

/// <summary>
/// View model of the blocked items settings page; SelectedTab names the tab that
/// SettingsViewLauncher asks the page to open.
/// </summary>
public sealed class BlockedItemsSettingsViewModel : BaseViewModel
{
    public enum SelectedTab
    {
        BlockedApps,
        BlockedMachines,
        // The download-scan balloon asks for the quarantine (next value); the page has no such tab yet and leaves its selection as it is.
        Quarantine
    }
}
