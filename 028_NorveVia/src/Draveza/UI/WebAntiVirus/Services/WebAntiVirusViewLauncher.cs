/*
 * Opens web anti-virus pages in the main window through NavigationInMainWindow. The settings page
 * is shown by its type alone. The URL lists and the rule editor go through ShowInMainWindow, which
 * calls MakeView to resolve the view and its view model from the Unity container, sets the view
 * model as the view's DataContext, and navigates with a parameter built from the deferred-changes
 * view model. Caller data reaches each view model only as resolver overrides, so the view model's
 * constructor must ask for exactly those types. The three list methods share one view type and
 * differ only in their view model.
 */
using System;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;

using ShowViewMode = NorveVia.UI.Platform.Services.ViewNavigation.ShowViewMode;
using WebAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings;

namespace NorveVia.Kis.UI.WebAntiVirus.Services
{
    public sealed class WebAntiVirusViewLauncher : IWebAntiVirusViewLauncher
    {
        private readonly NavigationInMainWindow _navigationInMainWindow;
        private readonly IUnityContainer _container;

        /// <summary>
        /// Both dependencies are required, and Guard rejects null here, so the other methods can
        /// use them without further checks.
        /// </summary>
        public WebAntiVirusViewLauncher(NavigationInMainWindow navigationInMainWindow, IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow, nameof(navigationInMainWindow));
            Guard.ArgumentIsNotNull(container, nameof(container));
            _navigationInMainWindow = navigationInMainWindow;
            _container = container;
        }

        public void ShowWebAntiVirusSettings()
        {
            // Navigates by page type with null for the other three arguments, so no view model or
            // deferred-changes parameter is supplied from here.
            _navigationInMainWindow.ShowInMainWindow<WebAntivirusSettingsPage>(null, null, null, ShowViewMode.Navigate);
        }

        public void ShowWebAntivirusTrustedUrls(
            ICommitableConfigurableValue<WebAvSettings> settings,
            IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // The same deferred-changes object is used both as the navigation parameter and as a
            // constructor dependency of the view model, so both sides see one instance.
            this.ShowInMainWindow<WebAntivirusEditUrlsList, WebAntivirusTrustedUrlsViewModel>(
                defferedChangesViewModel,
                MakeResolverOverride<IDefferedChangesViewModel>(defferedChangesViewModel),
                MakeResolverOverride(settings));
        }

        public void ShowWebAntivirusBlackList(
            ICommitableConfigurableValue<WebAvSettings> settings,
            IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            this.ShowInMainWindow<WebAntivirusEditUrlsList, WebAntivirusBlackListViewModel>(
                defferedChangesViewModel,
                MakeResolverOverride<IDefferedChangesViewModel>(defferedChangesViewModel),
                MakeResolverOverride(settings));
        }

        public void ShowWebAntivirusWhiteList(
            ICommitableConfigurableValue<WebAvSettings> settings,
            IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            this.ShowInMainWindow<WebAntivirusEditUrlsList, WebAntivirusWhiteListViewModel>(
                defferedChangesViewModel,
                MakeResolverOverride<IDefferedChangesViewModel>(defferedChangesViewModel),
                MakeResolverOverride(settings));
        }

        public void EditUrlRule(Rule urlRule, Action<Rule> commitCallback, IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));

            // The rule is injected as type Rule and the callback as Action<Rule>, and the edit
            // view model receives both through these overrides.
            this.ShowInMainWindow<WebAntivirusRuleEditPage, WebAntivirusRuleEditViewModel>(
                defferedChangesViewModel, 
                MakeResolverOverride<IDefferedChangesViewModel>(defferedChangesViewModel),
                MakeResolverOverride<Rule>(urlRule), 
                MakeResolverOverride<Action<Rule>>(commitCallback));
        }

        private void ShowInMainWindow<TView, TViewModel>(IDefferedChangesViewModel defferedChangesViewModel, params ResolverOverride[] dependencyOverrides)
            where TView : System.Windows.FrameworkElement
        {
            var view = MakeView<TView, TViewModel>(dependencyOverrides);
            
            _navigationInMainWindow.ShowInMainWindow(
                view, 
                ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel));
        }

        /// <summary>
        /// The overrides apply only when resolving the view model, while the view itself is
        /// resolved without them. A null override array throws, but a params call with no overrides
        /// passes an empty array instead.
        /// </summary>
        private TView MakeView<TView, TViewModel>(params ResolverOverride[] dependencyOverrides)
            where TView : System.Windows.FrameworkElement
        {
            Guard.ArgumentIsNotNull(dependencyOverrides, nameof(dependencyOverrides));
            var webAntivirusRuleEditPage = _container.Resolve<TView>();

            webAntivirusRuleEditPage.DataContext = _container.Resolve<TViewModel>(dependencyOverrides);
            return webAntivirusRuleEditPage;
        }

        /// <summary>
        /// DependencyOverride&lt;T&gt; replaces a constructor dependency of type T, so T is the
        /// static type at the call site. Explicit type arguments fix that type.
        /// </summary>
        private ResolverOverride MakeResolverOverride<T>(T dependency) => new DependencyOverride<T>(dependency);
    }
}
