using System.Collections.ObjectModel;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Platform.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.MainWindow.Services;

/// <summary>
/// Keeps writable main and footer menu collections for derived classes and exposes them to
/// consumers only as read-only wrappers.
/// </summary>
public class MenuItemsProvider : IMenuItemsProvider
{
    public MenuItemsProvider()
    {
        // Read-only wrappers over the live collections, so items added later by derived classes
        // also show up to consumers and raise change notifications.
        MenuItems = new ReadOnlyObservableCollection<INavigationItem>(MenuNavigationItems);
        FooterMenuItems = new ReadOnlyObservableCollection<INavigationItem>(FooterMenuNavigationItems);
    }

    /// <summary>Коллекцич информации о пунктах основного меню.</summary>
    protected ObservableCollection<INavigationItem> MenuNavigationItems { get; } = new ObservableCollection<INavigationItem>();

    /// <summary>Коллекцич информации о пунктах меню основного футера.</summary>
    protected ObservableCollection<INavigationItem> FooterMenuNavigationItems { get; } = new ObservableCollection<INavigationItem>();

    #region Implementation of IMenuItemsProvider

    /// <summary>
    /// Коллекцич информации о пунктах основного меню.
    /// Доступен для чтения
    /// </summary>
    public ReadOnlyObservableCollection<INavigationItem> MenuItems { get; }

    /// <summary>Коллекцич информации о пунктах меню основного футера.</summary>
    public ReadOnlyObservableCollection<INavigationItem> FooterMenuItems { get; }

    #endregion
}
