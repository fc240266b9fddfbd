/*
 * Settings and Support footer items. Settings is enabled only while the base rule and the
 * navigation controller both allow it, re-evaluates that whenever navigation is toggled, and logs
 * each evaluation. Support is always enabled and needs no subscriptions.
 */
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using System;

namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu.Footers
{
    public sealed class SettingsItem : NavigationItemBase
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");
        private readonly IMainWindowNavigationController _navigationController;

        public SettingsItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
            IShellMainWindowNavigationController viewNavigator,
            IMainWindowNavigationController navigationController,
            IRegionManager regionManager)
            : base(mainWindowNavigationBlocking, viewNavigator, regionManager)
        {
            Guard.ArgumentIsNotNull(navigationController);

            _navigationController = navigationController;
        }

        public override void Activate()
        {
            base.Activate();
            // Subscribed on Activate and removed on Deactivate, so an inactive item ignores
            // navigation changes.
            _navigationController.IsNavigationEnabledChanged += OnIsNavigationEnabledChanged;
        }

        public override void Deactivate()
        {
            _navigationController.IsNavigationEnabledChanged -= OnIsNavigationEnabledChanged;
            base.Deactivate();
        }

        protected override bool GetEnabliness()
        {
            var baseEnable = base.GetEnabliness();
            var navigationEnabled = _navigationController.IsNavigationEnabled;
            // Logs both inputs so a disabled Settings button can be traced to its cause.
            Trace.TraceInformation($"{GetType().Name}.{nameof(GetEnabliness)}: {nameof(baseEnable)}={baseEnable}, {nameof(navigationEnabled)}={navigationEnabled}");

            return baseEnable && navigationEnabled;
        }

        protected override void Navigate(IShellMainWindowNavigationController viewNavigator) => viewNavigator.ShowSettingsPage();

        private void OnIsNavigationEnabledChanged(object sender, EventArgs e)
        {
            Trace.TraceInformation($"{GetType()}.{nameof(OnIsNavigationEnabledChanged)}");
            UpdateEnabliness();
        }
    }

    [UiEventStatistics(Send = Send.Press)]
    public sealed class SupportItem : NavigationItemBase
    {
        public SupportItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, IShellMainWindowNavigationController viewNavigator, IRegionManager regionManager)
            : base(mainWindowNavigationBlocking, viewNavigator, regionManager) { }

        /// <summary>
        /// Ignores the base rule and navigation state, so Support stays pressable even while the
        /// other items are disabled.
        /// </summary>
        protected override bool GetEnabliness() => true;

        protected override void Navigate(IShellMainWindowNavigationController viewNavigator) => viewNavigator.ShowSupport();
    }
}
