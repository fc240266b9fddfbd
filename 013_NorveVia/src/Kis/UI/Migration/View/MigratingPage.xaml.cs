/*
 * Backs the migration view in the main window. It reports the Migrating visual state for itself,
 * switches help off on this view while navigation lands on it, and resets the help service to its
 * default when navigation leaves.
 */
using NorveVia.Kis.UI.MainWindow.Services;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.MainWindow.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.Migration.View;

public partial class MigratingPage : UserControl, IMainWindowVisualStateAware, INavigationAware
{
    private readonly MainWindowHelpStateService _mainWindowHelpStateService;

    public MigratingPage(MainWindowHelpStateService mainWindowHelpStateService)
    {
        mainWindowHelpStateService.ArgumentIsNotNull();
        _mainWindowHelpStateService = mainWindowHelpStateService;
        InitializeComponent();
    }

    public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        => new MainWindowVisualStateConfiguration(MainWindowVisualState.Migrating, this);

    public void OnNavigatedTo(NavigationContext context)
    {
        _mainWindowHelpStateService.DisableHelpOnView(this);
    }

    /// <summary>
    /// Returning true lets the region reuse this existing instance for every navigation request.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
        return true;
    }

    public void OnNavigatedFrom(NavigationContext context)
    {
        _mainWindowHelpStateService.ResetToDefault();
    }
}
