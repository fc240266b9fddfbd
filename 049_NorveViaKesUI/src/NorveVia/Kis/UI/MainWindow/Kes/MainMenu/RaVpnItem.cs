/*
 * A main-menu navigation item that opens the remote-access VPN view through the shell navigation
 * controller. It also reports whether it should be offered, based on whether the VPN is installed.
 * The base class takes the blocking view, navigator and region manager, and this class adds only
 * the availability check and its navigation target.
 */
using NorveVia.Kes.UI.Services.RaVpn;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.MainWindow.Kes.MainMenu;

/// <summary>
/// Кнопка VPN удалённого доступа.
/// </summary>
public sealed class RaVpnItem : Controls.MainMenu.NavigationItemBase
{
    /// <inheritdoc/>
    public RaVpnItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, IShellMainWindowNavigationController viewNavigator, Prism.Regions.IRegionManager regionManager, IRaVpnAvailabilityProvider availabilityProvider)
        : base(mainWindowNavigationBlocking, viewNavigator, regionManager)
    {
        // Keeps the provider that IsAvailable queries.
        _availabilityProvider = Guard.EnsureArgumentIsNotNull(availabilityProvider);
    }

    /// <summary>
    /// Определяет, доступен ли элемент меню.
    /// </summary>
    public bool IsAvailable => _availabilityProvider.IsVpnInstalled;

    /// <inheritdoc />
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
    {
        // This item's navigation target is the remote-access VPN view.
        viewNavigator.ShowRaVpn();
    }

    /// <summary>
    /// The provider is read on every IsAvailable access, not cached at construction.
    /// </summary>
    private readonly IRaVpnAvailabilityProvider _availabilityProvider;
}
