/*
 * Opens the web control settings pages in the main window. Each public method checks its required
 * arguments, wraps the data a page needs (the settings value, the item being edited or a commit
 * callback) in resolver overrides, and passes the view type, view model type and overrides to one
 * private helper. That helper builds a navigation parameter from the commitable view model and
 * asks main window navigation to show the view, with its view model resolved through the stored
 * container. ShowSettingsPage alone bypasses the container and the navigation parameter.
 */
using NorveVia.Kes.UI.Settings.View.Protection.WebControl;
using NorveVia.Kes.UI.Settings.View.Protection.WebControl.CategoryFilter;
using NorveVia.Kes.UI.Settings.View.Protection.WebControl.Diagnostic;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.CategoryFilter;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Diagnostic;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.WebControl.Service
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Settings;

    internal class WebControlViewLauncher : IWebControlViewLauncher
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, because the guards throw first.
        /// </summary>
        private readonly NavigationInMainWindow _mainWindowNavigation;
        /// <summary>
        /// Passed to every container-based navigation call, so the view models are resolved from
        /// this container with the per-call overrides applied.
        /// </summary>
        private readonly IUnityContainer _container;

        public WebControlViewLauncher(
            NavigationInMainWindow navigation,
            IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(navigation, nameof(navigation));
            Guard.ArgumentIsNotNull(container, nameof(container));

            _mainWindowNavigation = navigation;
            _container = container;
        }

        public void ShowSettingsPage()
        {
            // Uses the overload that takes no container, navigation parameter or overrides.
            _mainWindowNavigation.ShowInMainWindow<WebControlSettingsPage>();
        }

        public void ShowAdvancedSettingsPage(
            ICommitableConfigurableValue<Settings> settings,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            ShowInMainWindow<WebControlAdvancedSettingsPage, WebControlAdvancedSettingsViewModel>(
                commitableViewModel,
                MakeResolverOverride(settings));
        }

        public void ShowWebResourcesAccessRulesPage(
            ICommitableConfigurableValue<Settings> settings,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            ShowInMainWindow<WebResourcesAccessRulesListPage, WebResourcesAccessRulesListViewModel>(
                commitableViewModel,
                MakeResolverOverride(settings));
        }

        public void EditRule(
            ICommitableConfigurableValue<Settings> settings,
            Rule rule,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // The settings and the rule become two separate overrides, one typed as the settings
            // interface and one as Rule, so both are available when the view model is resolved.
            ShowInMainWindow<WebResourcesAccessRulePage, WebResourcesAccessRuleViewModel>(
                commitableViewModel,
                MakeResolverOverride(settings),
                MakeResolverOverride(rule));
        }

        public void SelectContentCategories(
            IEnumerable<ContentCategory> contentCategories,
            Action<IEnumerable<ContentCategory>> commitAction,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(contentCategories, nameof(contentCategories));
            Guard.ArgumentIsNotNull(commitAction, nameof(commitAction));

            // Here no settings are involved: the view model gets the current categories and the
            // action it should call with the chosen categories.
            ShowInMainWindow<ContentCategoryPage, ContentCategoriesViewModel>(
                commitableViewModel,
                MakeResolverOverride(contentCategories),
                MakeResolverOverride(commitAction));
        }

        public void ManageSchedules(
            ICommitableConfigurableValue<Settings> settings,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            ShowInMainWindow<ScheduleListPage, ScheduleListViewModel>(
                commitableViewModel,
                MakeResolverOverride(settings));
        }

        public void EditSchedule(
            ICommitableConfigurableValue<Settings> settings,
            Schedule schedule,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            ShowInMainWindow<ScheduleEditPage, ScheduleEditViewModel>(
                commitableViewModel,
                MakeResolverOverride(settings),
                MakeResolverOverride(schedule));
        }

        public void EditUrlCategory(
            ICommitableConfigurableValue<Settings> settings,
            UrlCategory urlCategory,
            ICommitableViewModel commitableViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            ShowInMainWindow<UrlCategoryPage, UrlCategoryViewModel>(
                commitableViewModel,
                MakeResolverOverride(settings),
                MakeResolverOverride(urlCategory));
        }

        public void ShowWebResourcesAccessDiagnosticPage(ICommitableViewModel commitableViewModel)
        {
            // With no overrides, the view model depends only on the container's registrations and
            // the navigation parameter.
            ShowInMainWindow<WebResourcesAccessDiagnosticView, WebResourcesAccessDiagnosticViewModel>(
                commitableViewModel);
        }

        /// <summary>
        /// TView must be a WPF FrameworkElement; TViewModel has no constraint, and both go straight
        /// to the main window navigation.
        /// </summary>
        private void ShowInMainWindow<TView, TViewModel>(
            ICommitableViewModel commitableViewModel,
            params ResolverOverride[] dependencyOverrides)
                where TView : System.Windows.FrameworkElement
        {
            // Every page shown through this helper gets the commitable view model wrapped by
            // ConfirmationSettingsControl as its navigation parameter.
            var preparedParameters = ConfirmationSettingsControl.CreateNavigationParameter(commitableViewModel);
            _mainWindowNavigation.ShowInMainWindow<TView, TViewModel>(_container, preparedParameters,
                dependencyOverrides);
        }

        /// <summary>
        /// T is inferred from the compile-time type of the argument, so the override is typed by
        /// the parameter's declared type rather than the object's runtime type; for example,
        /// settings yields DependencyOverride&lt;ICommitableConfigurableValue&lt;Settings&gt;&gt;.
        /// </summary>
        private ResolverOverride MakeResolverOverride<T>(T dependency)
        {
            return new DependencyOverride<T>(dependency);
        }
    }
}
