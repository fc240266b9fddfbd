/*
 * Opens System Integrity Monitor settings pages in the main window, building each page and view
 * model through the Unity container with per-call dependency overrides. The rules list pages let
 * the navigation service create both objects, while EditRule resolves the view model itself and
 * then creates the page on the UI thread. In each case the settings value and a commit hook for
 * confirmation reach the new page through overrides or navigation parameters.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.Kis.UI.Licensing;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kes.UI.SystemIntegrityMonitor.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings;

    public sealed class SystemIntegrityMonitorViewLauncher : ISystemIntegrityMonitorViewLauncher
    {
        private readonly NavigationInMainWindow _mainWindowNavigation;

        private readonly IUnityContainer _container;

        public SystemIntegrityMonitorViewLauncher(NavigationInMainWindow navigation, IUnityContainer container)
        {
            _mainWindowNavigation = Guard.EnsureArgumentIsNotNull(navigation, null, "navigation");
            _container = Guard.EnsureArgumentIsNotNull(container, null, "container");
        }

        public void ShowSettingsPage()
        {
            _mainWindowNavigation.ShowInMainWindow<SystemIntegrityMonitorSettingsPage>(null, null, null, default);
        }

        public void ShowRulesListPage(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel сommitableViewModel)
        {
            // The RulesContext lambda reads settings.Value each time it runs, so it reports the
            // current Mandatory flag rather than the one at navigation time.
            _mainWindowNavigation.ShowInMainWindow<RulesListPage, RulesListViewModel>(
                _container,
                ConfirmationSettingsControl.CreateNavigationParameter(сommitableViewModel),
                MakeResolverOverride(new RulesContext(isOnDemandScope: false, () => settings.Value.Enabled.Mandatory)),
                MakeResolverOverride(settings));
        }

        public void ShowOnDemandRulesListPage(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel сommitableViewModel)
        {
            // Same as ShowRulesListPage except isOnDemandScope is true; both share RulesListPage
            // and RulesListViewModel.
            _mainWindowNavigation.ShowInMainWindow<RulesListPage, RulesListViewModel>(
                _container,
                ConfirmationSettingsControl.CreateNavigationParameter(сommitableViewModel), 
                MakeResolverOverride(new RulesContext(isOnDemandScope: true, () => settings.Value.Enabled.Mandatory)), 
                MakeResolverOverride(settings));
        }

        /// <summary>
        /// Each argument becomes an override for its static type, so the edit view model receives
        /// the rule, the taken names, the callback, the settings and the on-demand flag when
        /// resolved.
        /// </summary>
        public void EditRule(
            ICommitableConfigurableValue<Settings> settings,
            FileAndRegistryMonitorRule rule,
            string[] existingNames,
            bool isOnDemandRule,
            Action<FileAndRegistryMonitorRule> commitCallback)
        {
            ShowInMainWindow<EditRulePage, EditRuleViewModel>(
                MakeResolverOverride(rule),
                MakeResolverOverride(existingNames),
                MakeResolverOverride(commitCallback),
                MakeResolverOverride(settings),
                MakeResolverOverride(isOnDemandRule));
        }

        private void ShowInMainWindow<TView, TViewModel>(params ResolverOverride[] dependencyOverrides) 
            where TView : System.Windows.FrameworkElement
            where TViewModel : ICommitableViewModel
        {
            // Only the view model gets the overrides; the view is resolved plainly.
            var vm = _container.Resolve<TViewModel>(dependencyOverrides);
            // WPF elements must be created on the dispatcher's thread, so the view is built and
            // bound synchronously on the UI thread before navigation.
            var view = Executers.InUiSync<TView>(() =>
            {
                var instance = _container.Resolve<TView>();
                instance.DataContext = vm;
                return instance;
            });
            
            // Here the navigation parameter comes from the resolved view model, whereas the list
            // pages use the caller's commitable view model.
            _mainWindowNavigation.ShowInMainWindow(view, ConfirmationSettingsControl.CreateNavigationParameter(vm));
        }

        /// <summary>
        /// T is inferred from the argument's compile-time type, so an object passed through a
        /// base-typed variable overrides the base type.
        /// </summary>
        private ResolverOverride MakeResolverOverride<T>(T dependency) => new DependencyOverride<T>(dependency);
    }
}
