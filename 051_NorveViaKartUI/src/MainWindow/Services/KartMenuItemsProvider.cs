using System.Diagnostics.CodeAnalysis;
using NorveVia.Kart.UI.MainWindow.MainMenu;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kart.UI.MainWindow.Services;

public sealed class KartMenuItemsProvider : MenuItemsProvider
{
    [SuppressMessage("ReSharper", "ConvertIfStatementToNullCoalescingAssignment")]
    public KartMenuItemsProvider(DashboardItem dashboardItem,
                                 ProtectionItem protectionItem,
                                 ScanItem scanItem,
                                 PromoItem promoItem,
                                 StatisticsItem statisticsItem)
    {
        // Every argument is checked before any item is added, so a null argument leaves the menu
        // unfilled.
        Guard.ArgumentIsNotNull(dashboardItem);
        Guard.ArgumentIsNotNull(protectionItem);
        Guard.ArgumentIsNotNull(scanItem);
        Guard.ArgumentIsNotNull(promoItem);
        Guard.ArgumentIsNotNull(statisticsItem);
        MenuNavigationItems.AddRange([
            dashboardItem,
            statisticsItem,
            scanItem,
            protectionItem,
            promoItem,
        ]);
    }
}
