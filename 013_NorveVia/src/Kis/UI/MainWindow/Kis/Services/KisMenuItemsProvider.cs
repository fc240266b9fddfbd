/*
 * Builds the main menu for this product edition. Fixed items are always added, and the five
 * optional section items are added only when the FeatureSetComponentsProvider reports their
 * components group as supported. The section items arrive as Lazy wrappers, so an item for an
 * unsupported group is never constructed: Value is never read. The main list is filled in a set
 * sequence: dashboard, optional sections, then promo, account and share-license. The footer list
 * holds marketplace, news, settings and support.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.MainWindow.Kis.MainMenu;
using NorveVia.Kis.UI.MainWindow.Kis.MainMenu.Footers;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.MainWindow.Kis.Services;

internal sealed class KisMenuItemsProvider : MenuItemsProvider
{
    public KisMenuItemsProvider(
        Lazy<DashboardItem> dashboardItem,
        Lazy<ProtectionItem> protectionItem,
        Lazy<PrivacyItem> privacyItem,
        Lazy<PerformanceItem> performanceItem,
        Lazy<PremiumServicesItem> premiumServicesItem,
        Lazy<SmartHomeItem> smartHomeItem,
        AccountItem accountItem,
        FeatureSetComponentsProvider componentsProvider,
        MarketplaceItem marketplaceItem,
        SettingsItem settingsItem,
        NewsItem newsItem,
        SupportItem supportItem,
        PromoItem promoItem,
        ShareLicenseItem shareLicenseItem)
    {
        // Every dependency is checked up front, including the Lazy wrappers for groups that may
        // never be used, so a missing registration fails here and not later.
        dashboardItem.ArgumentIsNotNull();
        protectionItem.ArgumentIsNotNull();
        privacyItem.ArgumentIsNotNull();
        performanceItem.ArgumentIsNotNull();
        accountItem.ArgumentIsNotNull();
        componentsProvider.ArgumentIsNotNull();
        premiumServicesItem.ArgumentIsNotNull();
        smartHomeItem.ArgumentIsNotNull();
        marketplaceItem.ArgumentIsNotNull();
        settingsItem.ArgumentIsNotNull();
        newsItem.ArgumentIsNotNull();
        supportItem.ArgumentIsNotNull();
        promoItem.ArgumentIsNotNull();
        shareLicenseItem.ArgumentIsNotNull();

        // Dashboard is also lazy but is always materialized, so it is always the first entry.
        MenuNavigationItems.Add(dashboardItem.Value);

        // Optional sections are added in the order Protection, Performance, Privacy,
        // PremiumServices, SmartHome, which differs from the parameter order. For example, if only
        // Protection and Privacy are supported, the list becomes dashboard, protection, privacy,
        // promo, account, share-license.
        if (componentsProvider.IsSupportedComponentsGroup(ComponentsGroup.Protection))
            MenuNavigationItems.Add(protectionItem.Value);

        if (componentsProvider.IsSupportedComponentsGroup(ComponentsGroup.Performance))
            MenuNavigationItems.Add(performanceItem.Value);

        if (componentsProvider.IsSupportedComponentsGroup(ComponentsGroup.Privacy))
            MenuNavigationItems.Add(privacyItem.Value);

        if (componentsProvider.IsSupportedComponentsGroup(ComponentsGroup.PremiumServices))
            MenuNavigationItems.Add(premiumServicesItem.Value);

        if (componentsProvider.IsSupportedComponentsGroup(ComponentsGroup.SmartHome))
            MenuNavigationItems.Add(smartHomeItem.Value);

        MenuNavigationItems.Add(promoItem);
        MenuNavigationItems.Add(accountItem);
        MenuNavigationItems.Add(shareLicenseItem);

        // The footer items are added in one call, in the order given in the array.
        FooterMenuNavigationItems.AddRange(new INavigationItem[] { marketplaceItem, newsItem, settingsItem, supportItem });
    }
}
