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
        BlockedMachines
    }
}
