/*
 * Opens particular views in the main window by building a dictionary of navigation parameters and
 * handing it to a navigation helper. Purchase screens go through
 * `_navigationInMainWindow.Value.ShowPurchaseViewInMainWindow` with a `PurchaseScenario` and
 * optional context values. Notification center pages go through the inherited
 * `NavigatingToNotificationCenter`, where a category start page and, optionally, a group are
 * chosen. The explicit interface members at the end forward to same-named overloads that this
 * class inherits rather than declares.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.View;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;
using NorveVia.Kis.UI.ViewModels;
using NorveVia.Kis.UI.ViewModels.ProductRegistration;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation.Categories;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation.Pages;
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.IoC;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation.Pages.Presentation;
using NorveVia.Kis.UI.Activity.View;
using NorveVia.Kis.UI.Migration.View;
using NorveVia.Kis.UI.Widgets.SafeMoney.View;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Holds no state of its own; the container passed in goes straight to the base class, which
    /// supplies the navigation service used by every method here.
    /// </summary>
    public sealed class MainWindowViewLauncher : MainWindowViewLauncherBase, IMainWindowViewLauncher
    {
        /// <summary>
        /// Navigation parameter holding the GroupId the problem list scrolls to.
        /// </summary>
        public const string GroupIdToScrollParameterName = "GroupIdToScroll";

        public MainWindowViewLauncher( IUnityContainer container ) : base( container )
        {
        }
        
        /// <summary>
        /// A null `feature` is still stored under `PromoFeatureParameter`, so the view receives the
        /// key with a null value rather than no key at all.
        /// </summary>
        public void ShowExtendProtectionPromo(
            PurchaseScenario scenario, 
            FeatureId? feature )
        {
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<SellScreenView>(
                scenario: scenario, 
                navigationContextParameters: new Dictionary<string, object>
                {
                    { "PromoFeatureParameter", feature }
                } );
        }

        /// <summary>
        /// Same navigation as `ShowExtendProtectionPromo`, plus
        /// `ShouldSkipIpmContentAssertParameter` set to true; what that flag changes is decided by
        /// the receiving view.
        /// </summary>
        public void ShowExtendProtectionPromoOrAccountPage(
            PurchaseScenario scenario, 
            FeatureId? feature )
        {
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<SellScreenView>(
                scenario: scenario, 
                navigationContextParameters: new Dictionary<string, object>
                {
                    { "PromoFeatureParameter", feature },
                    { "ShouldSkipIpmContentAssertParameter", true }
                } );
        }

        public void ShowSaasTierComparision( PurchaseScenario scenario )
        {
            // No context parameters are passed, so the comparison view opens in its non-promotion
            // form as far as this call is concerned.
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow< SaasTiersComparisionView >( scenario: scenario );
        }

        public void ShowPromotionScenarioSaasTierComparision( FeatureId featureId, PurchaseScenario scenario, RequestTier? trialActivationTier )
        {
            // Keys here are lower camel case, unlike the other parameter names in this class.
            // `trialActivationTier` is added even when null.
            var parameters = new Dictionary<string, object>
            {
                { "isPromotionScenario", true },
                { "feature", featureId },
                { "trialActivationTier", trialActivationTier },
            };
            
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow< SaasTiersComparisionView >( scenario: scenario, navigationContextParameters: parameters );
        }

        public void ShowActivities()
        {
            // All three arguments are null: no parameters and no callbacks before or after
            // navigation.
            base._navigationInMainWindow.Value.ShowInMainWindow<ActivityHistoryChart>( parameters: null, actionBeforeNavigate: null, actionAfterNavigate: null );
        }

        public void ShowProblemList( GroupId? groupIdToScroll = null )
        {
            Tracer.TraceMethodInfo($"{nameof(groupIdToScroll)}: {groupIdToScroll}");

            // The start page is always the status notifications category, whether or not a group
            // is given.
            Dictionary<string, object> parameters = new()
            {
                { StatusNotificationsCategoryViewModel.StartPageParameterName, StatusNotificationsCategoryViewModel.CategoryPageName }
            };

            // The scroll key is added only when a value exists, so the page sees a missing key
            // rather than a null. For example, `ShowProblemList(GroupId.Ignored)` yields two
            // entries, while `ShowProblemList()` yields one.
            if ( groupIdToScroll.HasValue )
            {
                parameters.Add( GroupIdToScrollParameterName, groupIdToScroll.Value );
            }

            // The `global::` prefix is needed because, inside this namespace, a bare
            // `NotificationCenter` would resolve to the `NorveVia.Kis.UI.NotificationCenter`
            // namespace instead of the view type.
            NavigatingToNotificationCenter<global::NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter>( parameters );
        }

        public void ShowTipsAndRecommendations()
        {
            NavigatingToNotificationCenter<global::NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter>(
                new Dictionary<string, object>
                {
                    { RecommendationNotificationsCategoryViewModel.StartPageParameterName, RecommendationNotificationsCategoryViewModel.CategoryPageName }
                } );
        }
        
        public void ShowTipsAndRecommendationsWithOpenedIgnoredNotifications()
        {
            // The group is passed as its `int` value, whereas `ShowProblemList` stores the
            // `GroupId` itself under a different key.
            NavigatingToNotificationCenter<global::NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter>(
                new Dictionary<string, object>
                {
                    { RecommendationNotificationsCategoryViewModel.StartPageParameterName, RecommendationNotificationsCategoryViewModel.CategoryPageName },
                    { RecommendationNotificationsCategoryViewModel.StartGroupIdParameterName, (int)GroupId.Ignored }
                } );
        }

        #region IMainWindowViewLauncher members

        /// <summary>
        /// Explicit implementations, so these members are visible only through an
        /// `IMainWindowViewLauncher` reference. Each one calls the inherited overload with the same
        /// arguments.
        /// </summary>
        void IMainWindowViewLauncher.ShowDashboard() => ShowDashboard();
        void IMainWindowViewLauncher.ShowDashboard( ShowViewMode showMode ) => ShowDashboard( showMode );
        void IMainWindowViewLauncher.ShowDashboard( Action actionAfterNavigate ) => ShowDashboard( actionAfterNavigate );
        void IMainWindowViewLauncher.ShowMainWindow() => ShowMainWindow();
        void IMainWindowViewLauncher.ShowMainWindowOnlyIfNotVisible() => ShowMainWindowOnlyIfNotVisible();
        void IMainWindowViewLauncher.ShowProtectionPage() => ShowProtectionPage();
        void IMainWindowViewLauncher.ShowThreats(uint groupId) => ShowThreats( groupId );

        #endregion
    }
}
