/*
 * Handles main-window navigation for this product. The three notification-center methods open
 * KesNotificationCenter through the inherited NavigatingToNotificationCenter helper. Each passes a
 * dictionary whose "Page" entry names a category view model, and one also adds a "GroupId" entry.
 * Purchase, tier-comparison and activities requests throw NotSupportedException. The explicit
 * interface members forward to inherited methods of the same signature, so callers holding
 * IMainWindowViewLauncher get base-class behaviour.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.NotificationCenter.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kes.UI.Services.ViewNavigation
{
    public sealed class KesMainWindowViewLauncher : MainWindowViewLauncherBase, IMainWindowViewLauncher
    {
        public KesMainWindowViewLauncher(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Any call to this member or the four below it throws NotSupportedException, so callers
        /// must not send promo, tier-comparison or activities navigation here.
        /// </summary>
        public void ShowExtendProtectionPromo(PurchaseScenario scenario, FeatureId? feature) => throw new NotSupportedException();

        public void ShowExtendProtectionPromoOrAccountPage(PurchaseScenario scenario, FeatureId? feature) => throw new NotSupportedException();

        public void ShowPromotionScenarioSaasTierComparision(FeatureId featureId, PurchaseScenario scenario, RequestTier? trialActivationTier) => throw new NotSupportedException();

        public void ShowSaasTierComparision(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowActivities() => throw new NotSupportedException();

        /// <summary>
        /// The group argument is never read, so every call opens the status notifications page with
        /// no group entry, whatever value is passed.
        /// </summary>
        public void ShowProblemList(GroupId? group = null)
        {
            NavigatingToNotificationCenter<KesNotificationCenter>(new Dictionary<string, object>
            {
                { "Page", nameof(StatusNotificationsCategoryViewModel) },
            });
        }

        public void ShowTipsAndRecommendations()
        {
            NavigatingToNotificationCenter<KesNotificationCenter>(new Dictionary<string, object>
            {
                { "Page", nameof(RecommendationNotificationsCategoryViewModel) },
            });
        }

        public void ShowTipsAndRecommendationsWithOpenedIgnoredNotifications()
        {
            // This opens the same page as ShowTipsAndRecommendations but adds a "GroupId" entry
            // set to GroupId.Ignored. The keys are plain strings, so a renamed key would not be
            // caught at compile time.
            NavigatingToNotificationCenter<KesNotificationCenter>(new Dictionary<string, object>
            {
                { "Page", nameof(RecommendationNotificationsCategoryViewModel) },
                { "GroupId", GroupId.Ignored },
            });
        }

        /// <summary>
        /// Each explicit implementation forwards the interface call to the inherited method with
        /// the same parameters.
        /// </summary>
        void IMainWindowViewLauncher.ShowDashboard() => ShowDashboard();

        void IMainWindowViewLauncher.ShowDashboard(ShowViewMode showMode) => ShowDashboard(showMode);

        void IMainWindowViewLauncher.ShowDashboard(Action actionAfterNavigate) => ShowDashboard(actionAfterNavigate);

        void IMainWindowViewLauncher.ShowMainWindow() => ShowMainWindow();

        void IMainWindowViewLauncher.ShowMainWindowOnlyIfNotVisible() => ShowMainWindowOnlyIfNotVisible();

        void IMainWindowViewLauncher.ShowProtectionPage() => ShowProtectionPage();

        void IMainWindowViewLauncher.ShowThreats(uint groupId) => ShowThreats(groupId);
    }
}
