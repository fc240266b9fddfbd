/*
 * Runs the UI startup work once the product is loaded. RunImp first asks the optional
 * advanced-disinfection watcher whether cleanup is due. If it is, RunImp flags the events
 * collector and starts either the troubleshooting wizard or the special full scan. It then hands
 * off to ShowProductWindowStartupAction.HandleProductIsLoaded and, when that task completes, may
 * show the limited-support notification. Every dependency except the navigation controller is held
 * in Lazy, so each factory runs only when its step is reached.
 */
namespace NorveVia.Kis.UI.StartActions
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using NorveVia.Kis.UI.AppWatcher;
    using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Trace;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Threading;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;

    public sealed class StartupActions : StartupActionsBase
    {
        private readonly Lazy<IAdvancedDisinfectionWatcher> _advancedDisinfectionWatcher;
        private readonly Lazy<IOsUpgrade> _osUpgrade;
        private readonly Lazy<ProductEventsCollector> _productEventsCollector;
        private readonly Lazy<IProductFeaturesProvider> _productFeaturesProvider;
        private readonly Lazy<IViewNavigator> _viewNavigator;
        private readonly ShellNavigationController _startupWindowsNavigationCommands;
        private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupAction;
        private readonly Lazy<ISilentUpdateService> _tfuService;

        /// <summary>
        /// Only the navigation controller is stored as given; the other arguments are factories or
        /// an optional service whose products are built on demand.
        /// </summary>
        public StartupActions(OptionalService<IAdvancedDisinfectionWatcher> advancedDisinfectionWatcherFactory, Func<IOsUpgrade> osUpgradeFactory, Func<IProductFeaturesProvider> productFeaturesProviderFactory, Func<ProductEventsCollector> productEventsCollector, Func<IViewNavigator> viewNavigator, ShellNavigationController startupWindowsNavigationCommands, Func<ISilentUpdateService> tfuService, Func<ShowProductWindowStartupAction> showProductWindowStartupActionFactory)
        {
            Guard.ArgumentIsNotNull(startupWindowsNavigationCommands);
            Guard.ArgumentIsNotNull(advancedDisinfectionWatcherFactory);
            Guard.ArgumentIsNotNull(productFeaturesProviderFactory);
            Guard.ArgumentIsNotNull(osUpgradeFactory);
            Guard.ArgumentIsNotNull(productEventsCollector);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(tfuService);
            Guard.ArgumentIsNotNull(showProductWindowStartupActionFactory);

            this._productFeaturesProvider = new Lazy<IProductFeaturesProvider>(productFeaturesProviderFactory);
            this._startupWindowsNavigationCommands = startupWindowsNavigationCommands;
            // The watcher comes from an optional service; it is resolved only on first use in
            // RunImp, and is null when the service is not available.
            this._advancedDisinfectionWatcher = new Lazy<IAdvancedDisinfectionWatcher>(() => advancedDisinfectionWatcherFactory.IsAvailable ? advancedDisinfectionWatcherFactory.ServiceInstance : null);
            this._osUpgrade = new Lazy<IOsUpgrade>(osUpgradeFactory);
            this._productEventsCollector = new Lazy<ProductEventsCollector>(productEventsCollector);
            this._viewNavigator = new Lazy<IViewNavigator>(viewNavigator);
            this._tfuService = new Lazy<ISilentUpdateService>(tfuService);
            this._showProductWindowStartupAction = new Lazy<ShowProductWindowStartupAction>(showProductWindowStartupActionFactory);
        }

        protected override System.Threading.Tasks.Task RunImp()
        {
            System.Threading.Tasks.Task task;
            try
            {
                // The null-conditional call combined with == true means both a missing watcher and
                // a false answer skip the cleanup.
                if (this._advancedDisinfectionWatcher.Value?.ShouldStartAVZCleanupAfterAdvancedDisinfection() == true)
                {
                    // The collector flag is set before the cleanup starts, so it is in place
                    // whichever branch StartActiveDisinfectionCleanup takes.
                    this._productEventsCollector.Value.NeedCleanupAfterActiveDisinfection = true;
                    this.Tracer.TraceInformation("Start active disinfection cleanup.");
                    this.StartActiveDisinfectionCleanup();
                }

                // ContinueWith runs the notification step once the startup-window task completes,
                // however it completed and whether or not a window was shown; the returned task is
                // that continuation.
                task = this._showProductWindowStartupAction.Value.HandleProductIsLoaded().ContinueWith(_ =>
                {
                    this.ShowProductNotifications();
                });
            }
            catch (Exception ex)
            {
                // A synchronous failure in the cleanup or in starting the window goes to the
                // exception policy, and a completed task is returned so the caller does not see an
                // error.
                ExceptionPolicy.ProcessExceptionInService(ex);
                task = CompletedTask.Instance;
            }

            return task;
        }

        private void ShowProductNotifications()
        {
            // The OS upgrade service is created here on first use, so it is never created if
            // RunImp failed earlier.
            if (this._osUpgrade.Value.ShouldShowLimitedSupportNotification())
            {
                this.Tracer.TraceInformation("Going to show limited support notification.");
                this._startupWindowsNavigationCommands.ShowLimitedSupportWarning();
            }
        }

        private void StartActiveDisinfectionCleanup()
        {
            // This is reached only from RunImp after the watcher returned true, so the watcher's
            // Lazy value is not null here.
            IProductFeature windowsTroubleshootingFeature = this._productFeaturesProvider.Value.GetFeatureById(FeatureId.WindowsPostinfectionTroubleshooting);
            // The watcher is told the cleanup wizard has started before the feature check, so this
            // happens in both branches.
            this._advancedDisinfectionWatcher.Value.SetAvzCleanUpWizardStarted();
            if (windowsTroubleshootingFeature.IsAvailable)
            {
                this.StartWindowsTroubleshootingWizard();
            }
            else
            {
                // Without the troubleshooting feature, the watcher is told the UI is ready for the
                // special full scan instead; the scan-started value is ignored.
                var isScanStarted = false;
                this._advancedDisinfectionWatcher.Value.UiIsReadyForSpecialFullScanAfterAD(ref isScanStarted);
            }
        }

        private void StartWindowsTroubleshootingWizard()
        {
            this.Tracer.TraceInformation("Need cleanup after active disinfection");
            // The wizard is opened with EmptyPurchaseScenario.Instance as its purchase scenario.
            this._startupWindowsNavigationCommands.ShowWindowsTroubleshootingWizard(EmptyPurchaseScenario.Instance);
        }
    }
}
