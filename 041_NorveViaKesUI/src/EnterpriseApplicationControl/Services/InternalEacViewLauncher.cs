/*
 * Opens the application-control settings pages in the main window's inner region. Each public
 * method checks its arguments, wraps them as Unity dependency overrides and passes a page type and
 * view-model type to a shared helper. The helper resolves both from the container, binds them
 * through DataContext and navigates the main window to the view. List-rule editing uses the
 * container-aware overload of NavigationInMainWindow instead. GoBackToEditRulePage needs an
 * EditRulePage entry in the region's navigation journal and throws if there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings;

    internal class InternalEacViewLauncher : IInternalEacViewLauncher
    {
        private readonly NavigationInMainWindow _navigationInMainWindow;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Looked up once in the constructor; GetNavigationJournal reads its journal later.
        /// </summary>
        private readonly IRegion _mainWindowRegion;

        public InternalEacViewLauncher(NavigationInMainWindow navigationInMainWindow, IRegionManager regionManager, IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow);
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNull(container);

            _navigationInMainWindow = navigationInMainWindow;
            _container = container;
            // First throws if no region named InnerMainWindowRegion is registered when this
            // service is built, so construction fails rather than a later navigation.
            _mainWindowRegion = regionManager.Regions.First(r => r.Name == "InnerMainWindowRegion");
        }

        /// <summary>
        /// Both list editors share ListRulesPage; only the view-model type chosen here differs.
        /// </summary>
        public void EditWhiteListRules(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
            => EditListRules<WhiteListRulesViewModel>(settings, defferedChangesViewModel);

        public void EditBlackListRules(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
            => EditListRules<BlackListRulesViewModel>(settings, defferedChangesViewModel);

        public void EditRule(RuleContext ruleContext, Action<Rule, CustomCategory> commitCallback)
        {
            Guard.ArgumentIsNotNull(ruleContext);
            Guard.ArgumentIsNotNull(commitCallback);

            // Each argument becomes a DependencyOverride typed by its static type, so the view
            // model receives these instances when it asks for RuleContext and Action<Rule,
            // CustomCategory>.
            ShowInMainWindow<EditRulePage, EditRuleViewModel>(
                MakeResolverOverride(ruleContext),
                MakeResolverOverride(commitCallback));
        }

        public void AddCriterion(CriteriaOptions options, Action<ICollection<Criterion>> commitAction)
        {
            Guard.ArgumentIsNotNull(options);
            Guard.ArgumentIsNotNull(commitAction);

            ShowInMainWindow<AddCriterionPage, AddCriterionViewModel>(
                 MakeResolverOverride(options),
                MakeResolverOverride(commitAction));
        }

        public void SelectCriteriaFromFile(DirectorySourceSettings directorySettings, Action<ICollection<Criterion>> commitAction)
        {
            // directorySettings is not guarded, so a null value is forwarded as the override.
            Guard.ArgumentIsNotNull(commitAction);

            ShowInMainWindow<SelectFileCriteriaPage, SelectFileCriteriaViewModel>(
                MakeResolverOverride(directorySettings),
                MakeResolverOverride(commitAction));
        }

        public void PreviewCriteriaPage(IEnumerable<Criterion> criteria, Action<ICollection<Criterion>> commitAction)
        {
            Guard.ArgumentIsNotNull(criteria);
            Guard.ArgumentIsNotNull(commitAction);

            ShowInMainWindow<PreviewCriteriaPage, PreviewCriteriaViewModel>(
                MakeResolverOverride(criteria),
                MakeResolverOverride(commitAction));
        }

        public void SelectKlCategories(Action<ICollection<string>> commitAction, Criterion criterion)
        {
            // criterion is not guarded and is forwarded as given, including null.
            Guard.ArgumentIsNotNull(commitAction);

            ShowInMainWindow<KlCategoriesPage, KlCategoriesViewModel>(
                MakeResolverOverride(commitAction),
                MakeResolverOverride(criterion));
        }

        public void SelectCustomCriteria(Action<Criterion> commitAction)
        {
            Guard.ArgumentIsNotNull(commitAction);

            ShowInMainWindow<CustomCriterionPage, CustomCriterionViewModel>(
                MakeResolverOverride(commitAction));
        }

        public void EditFileCriterion(Criterion criterion, Action<Criterion> commitAction)
        {
            Guard.ArgumentIsNotNull(criterion);
            Guard.ArgumentIsNotNull(commitAction);
            // KlCategory and StorageType criteria are refused here, with the message below,
            // because they have their own edit methods.
            Guard.Argument(
                criterion.CriterionType != CriterionType.KlCategory
                && criterion.CriterionType != CriterionType.StorageType,
                $"Edit criterion of types '{CriterionType.KlCategory}' and '{CriterionType.StorageType}' not supported. Use specific edit methods.");

            ShowInMainWindow<EditCriterionPage, EditCriterionViewModel>(
                MakeResolverOverride(criterion),
                MakeResolverOverride(commitAction));
        }

        public void GoBackToEditRulePage()
        {
            // Identifies the edit-rule page by its type's full name as a relative URI; that string
            // is what the journal history is searched for.
            var editRulePage = new Uri(typeof(EditRulePage).FullName, UriKind.Relative);
            NavigationTrace.Tracer.TraceInformation($"GoBackToEditRulePage: {editRulePage.OriginalString}");
            var journal = GetNavigationJournal();

            // Throws instead of navigating when no earlier edit-rule entry exists, for example
            // when the current page was not reached from EditRule.
            if (!journal.HasInHistory(editRulePage))
                throw new InvalidOperationException("Can't return on edit rule page. Edit rule page not found in journal history");

            journal.SmartNavigate(editRulePage);
        }

        private void EditListRules<TViewModel>(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings);

            // defferedChangesViewModel is not guarded; it is handed straight to
            // CreateNavigationParameter, while settings overrides the view model's
            // ICommitableConfigurableValue<Settings> dependency.
            _navigationInMainWindow.ShowInMainWindow<ListRulesPage, TViewModel>(
                _container,
                ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel),
                new DependencyOverride<ICommitableConfigurableValue<Settings>>(settings));
        }

        private void ShowInMainWindow<TView, TViewModel>(params ResolverOverride[] dependencyOverrides) where TView : FrameworkElement
        {
            // The view is resolved without overrides; only the view model receives them.
            var view = _container.Resolve<TView>();
            var viewModel = _container.Resolve<TViewModel>(dependencyOverrides);
            // Bound before navigation so the page is shown with its data context already set.
            view.DataContext = viewModel;

            // Commitable view models get a navigation parameter built from themselves by
            // ConfirmationSettingsControl; others are shown with null parameters and a final true
            // flag.
            if (viewModel is ICommitableViewModel commitableViewModel)
            {
                _navigationInMainWindow.ShowInMainWindow(view, ConfirmationSettingsControl.CreateNavigationParameter(commitableViewModel));
            }
            else
            {
                _navigationInMainWindow.ShowInMainWindow(view, (IEnumerable<KeyValuePair<string, string>>)null, null, null, true);
            }
        }

        /// <summary>
        /// Assumes the region's journal is a RegionNavigationJournal; any other implementation
        /// makes this cast throw. HasInHistory and SmartNavigate are called on the result.
        /// </summary>
        private RegionNavigationJournal GetNavigationJournal() => (RegionNavigationJournal)_mainWindowRegion.NavigationService.Journal;

        /// <summary>
        /// T comes from the argument's compile-time type, so passing an
        /// IEnumerable&lt;Criterion&gt; overrides IEnumerable&lt;Criterion&gt;, not the runtime
        /// collection type.
        /// </summary>
        private ResolverOverride MakeResolverOverride<T>(T dependency) => new DependencyOverride<T>(dependency);
    }
}
