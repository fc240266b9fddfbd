/*
 * Adapts the shared main window container view model for this product by forwarding every
 * constructor dependency to the base class and overriding a single flag. Most dependencies arrive
 * as Func factories, so this class resolves none of them itself; when and whether they are invoked
 * is up to the base. The class holds no state of its own, so its behaviour differs from the base
 * only through the overridden property.
 */
using System;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.MainWindow.ViewModel;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Support;
using NorveVia.Platform.UI.Shell.FileShredderPlugin.ViewModel;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.MainWindow.ViewModel;

public sealed class KesMainWindowContainerViewModel : MainWindowContainerViewModel
{
    /// <summary>
    /// The base call does not follow this parameter order: settingsSavedNotifier is passed after
    /// mainWindowSearchFocusViewModel, so any change to this signature has to be matched against
    /// the base constructor's order, not this one.
    /// </summary>
    public KesMainWindowContainerViewModel(
        LoadModulesStage loadModulesStage,
        ProductType productType,
        ProgressTaskBarServiceInitializer progressTaskBarServiceInitializer,
        Func<IMainWindowNavigationController> windowNavigationController,
        Func<IShellMainWindowNavigationController> shellNavigationController,
        Func<IProductNameProvider> productNameProvider,
        Func<IMenuItemsProvider> menuItemsProvider,
        Func<IDebuggingMechanismsService> debuggingMechanismsService,
        Func<OptionalService<ProductInformationViewModel>> productInformationViewModel,
        Func<MainWindowVisualStateService> mainWindowVisualStateService,
        Func<MainWindowHelpStateService> mainWindowHelpStateService,
        Func<ISettingsSavedNotifier> settingsSavedNotifier,
        IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
        Func<MainWindowSearchViewModel> mainWindowSearchFocusViewModel,
        ISelectionMenuItemService selectionMenuItemService,
        FileShredderPluginConnectorViewModel fileShredderViewModel,
        ITimesProvider timesProvider)
        : base(loadModulesStage, productType, progressTaskBarServiceInitializer, windowNavigationController,
            shellNavigationController,
            productNameProvider, menuItemsProvider, debuggingMechanismsService, productInformationViewModel,
            mainWindowVisualStateService,
            mainWindowHelpStateService, mainWindowServicesInitializationStage, mainWindowSearchFocusViewModel,
            settingsSavedNotifier,
            selectionMenuItemService, fileShredderViewModel, timesProvider)
    {
    }

    /// <summary>
    /// Constant true for this product; nothing in this class can change it at run time.
    /// </summary>
    public override bool ShouldHideShowMyAccountCommand => true;
}
