/*
 * Shows the patch updates view in the main window through a navigation service resolved from the
 * container on first use.
 */
using System;
using NorveVia.Kes.UI.PatchUpdates.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kes.UI.PatchUpdates;

/// <summary>
/// Class giving policy to show Patch Updates MVVM view window
/// </summary>
public class PatchUpdatesViewLauncher
{
    public PatchUpdatesViewLauncher(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container);

        // Lazy defers resolving until the first ShowPatchUpdates call, and later calls reuse that
        // same instance.
        _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
    }

    public void ShowPatchUpdates()
    {
        _navigationInMainWindow.Value.ShowInMainWindow<PatchUpdatesView>();
    }

    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
}
