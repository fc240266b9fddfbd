/*
 * Blocked items settings page: when navigated to, it looks for a selected-tab parameter and, once
 * the page has loaded, selects the matching tab.
 */
using System.Windows.Controls;
using NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;

namespace NorveVia.Kart.UI.Settings.View.BlockedItems;

public sealed partial class BlockedItemsSettingsPage : UserControl, INavigationAware
{
    private readonly RegionContextParametersRetriever _retriever;

    public BlockedItemsSettingsPage(RegionContextParametersRetriever retriever)
    {
        _retriever = Guard.EnsureArgumentIsNotNull(retriever);
        InitializeComponent();
    }

    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
    {
        // Returning true lets Prism reuse this existing page for any navigation request to it
        // instead of creating a new one.
        return true;
    }

    void INavigationAware.OnNavigatedFrom(NavigationContext context)
    {}

    void INavigationAware.OnNavigatedTo(NavigationContext context)
    {
        // If extraction fails, nothing is selected here and the tab control keeps its own
        // selection.
        if (_retriever.TryExtractParameter("SelectedTabParameter", out BlockedItemsSettingsViewModel.SelectedTab selectedTab))
        {
            this.WhenLoaded(() =>
            {
                // Any value other than BlockedApps and BlockedMachines matches no case and leaves
                // the selection unchanged.
                switch (selectedTab)
                {
                    case BlockedItemsSettingsViewModel.SelectedTab.BlockedApps:
                        BlockedAppsTab.IsSelected = true;
                        break;
                    case BlockedItemsSettingsViewModel.SelectedTab.BlockedMachines:
                        BlockedMachinesTab.IsSelected = true;
                        break;
                }
            });
        }
    }
}
