/*
 * Overrides the base updater view launcher so that showing updater settings opens
 * KesUpdateSettingsView inside the main window through the main-window navigation. The constructor
 * only forwards its three dependencies to the base class.
 */
using System;
using NorveVia.Kes.UI.Settings.View.Updater;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Updater.Services;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Settings.Service;

public sealed class KesUpdaterViewLauncher : UpdaterViewLauncher
{
    public KesUpdaterViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow,
                                  Lazy<IMainWindowViewLauncher> mainWindowViewLauncher,
                                  IUnityContainer container)
        : base(navigationInMainWindow, mainWindowViewLauncher, container) { }

    public override void ShowUpdaterSettings()
    {
        // Reading Value creates the lazily held navigation object on first use, so it is not built
        // until updater settings are first shown.
        _navigationInMainWindow.Value.ShowInMainWindow<KesUpdateSettingsView>();
    }
}
