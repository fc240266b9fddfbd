/*
 * Navigation entry points into the main window: dashboard, extend-protection promo, problem list,
 * tips and recommendations, tier comparison, protection, threats and activities.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.PromoPages;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Toasts.Desktop;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

public interface IMainWindowViewLauncher
{
    /// <summary>
    /// Three ShowDashboard overloads: a plain call, one taking a ShowViewMode, and one taking an
    /// Action for after navigation.
    /// </summary>
    void ShowDashboard();
    void ShowDashboard(ShowViewMode showMode);
    void ShowDashboard(Action actionAfterNavigate);
    /// <summary>
    /// The feature argument is optional and defaults to null in both promo methods.
    /// </summary>
    void ShowExtendProtectionPromo(PurchaseScenario scenario, FeatureId? feature = null);
    void ShowExtendProtectionPromoOrAccountPage(PurchaseScenario scenario, FeatureId? feature = null);
    void ShowMainWindow();
    void ShowMainWindowOnlyIfNotVisible();
    void ShowProblemList(GroupId? groupIdToScroll = null);
    void ShowTipsAndRecommendations();
    void ShowTipsAndRecommendationsWithOpenedIgnoredNotifications();

    /// <summary>
    /// trialActivationTier is nullable but has no default, so callers must pass null explicitly
    /// when there is no tier.
    /// </summary>
    void ShowPromotionScenarioSaasTierComparision(
        FeatureId featureId,
        PurchaseScenario scenario,
        RequestTier? trialActivationTier
    );
    void ShowSaasTierComparision(PurchaseScenario scenario);

    void ShowProtectionPage();
    void ShowThreats(uint groupId);
    void ShowActivities();
}
