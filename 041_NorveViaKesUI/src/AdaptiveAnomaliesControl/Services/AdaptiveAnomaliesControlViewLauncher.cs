/*
 * Opens the adaptive anomalies control settings screens inside the main window. Each editing
 * method creates a new NavigationContext and passes it to the view model as its
 * INavigationConfirmation through a dependency override. It then returns the same object to the
 * caller as INavigationContinuation, so the caller and the opened view share one context. A view
 * is built in two steps: first its view model is resolved from the container with the given
 * overrides, then the view is resolved and its DataContext is set on the UI thread. The finished
 * view is handed to main-window navigation.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.View.Protection.AdaptiveAnomaliesControl;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    [ServiceRegistration(typeof(IAdaptiveAnomaliesControlViewLauncher), LifetimeManagerFactoryType.Singleton)]
    [ComVisible(false)]
    internal sealed class AdaptiveAnomaliesControlViewLauncher : IAdaptiveAnomaliesControlViewLauncher
    {
        /// <summary>
        /// The navigation service arrives as a Lazy, so it is created on the first access to Value
        /// rather than when this singleton is built.
        /// </summary>
        public AdaptiveAnomaliesControlViewLauncher(IUnityContainer container,
                                                     Lazy<WindowLauncher> windowLauncher,
                                                     Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(windowLauncher, nameof(windowLauncher));
            Guard.ArgumentIsNotNull(navigationInMainWindow, nameof(navigationInMainWindow));

            _container = container;
            _windowLauncher = windowLauncher;
            _navigationInMainWindow = navigationInMainWindow;
        }

        /// <summary>
        /// The settings page is shown by type alone, with no dependency overrides.
        /// </summary>
        public void ShowAdaptiveAnomaliesSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<AdaptiveAnomaliesControlSettingsPage>();

        public INavigationContinuation ShowAdaptiveAnomaliesHeuristicEditing(
            IConfigurableValue<HeuristicInfoViewModel> heuristic)
        {
            Guard.ArgumentIsNotNull(heuristic, nameof(heuristic));

            var navigationContext = new NavigationContext();

            // The explicit type argument makes the override apply to INavigationConfirmation;
            // without it, T would be inferred as NavigationContext and the view model's dependency
            // would not be overridden.
            ShowInMainWindow<EditHeuristicView, EditHeuristicViewModel>(
                MakeResolverOverride<INavigationConfirmation>(navigationContext),
                MakeResolverOverride(heuristic));

            return navigationContext;
        }

        public INavigationContinuation ShowAdaptiveAnomaliesHeuristicExclusion(HeuristicExclusion exclusion)
        {
            Guard.ArgumentIsNotNull(exclusion, nameof(exclusion));

            var navigationContext = new NavigationContext();

            // This is the same pattern as heuristic editing, with the HeuristicExclusion instance
            // overriding the view model's dependency of that exact type.
            ShowInMainWindow<HeuristicExclusionView, HeuristicExclusionViewModel>(
                MakeResolverOverride<INavigationConfirmation>(navigationContext),
                MakeResolverOverride(exclusion));

            return navigationContext;
        }

        /// <summary>
        /// Only heuristics is checked for null; defferedChangesViewModel is passed to
        /// CreateNavigationParameter as given.
        /// </summary>
        public void ShowRulesListPage(HeuristicsCollectionViewModel heuristics,
                                      IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(heuristics, nameof(heuristics));

            // This uses the navigation service's own overload, which takes the container and a
            // navigation parameter, instead of the private MakeView path.
            _navigationInMainWindow.Value.ShowInMainWindow<HeuristicsListView, HeuristicsListViewModel>(
                _container,
                ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel),
                MakeResolverOverride(heuristics));
        }

        #region Private

        private void ShowInMainWindow<TView, TViewModel>(params ResolverOverride[] dependencyOverrides)
            where TView : FrameworkElement
        {
            TView view = MakeView<TView, TViewModel>(dependencyOverrides);
            _navigationInMainWindow.Value.ShowInMainWindow(view);
        }

        private TView MakeView<TView, TViewModel>(ResolverOverride[] dependencyOverrides)
            where TView : FrameworkElement
        {
            // The view model is resolved on the calling thread, and the overrides apply only to
            // this resolution, not to the view.
            TViewModel viewModel = _container.Resolve<TViewModel>(dependencyOverrides);

            // Only view creation and the DataContext assignment go through Executers.InUiSync,
            // because WPF elements are bound to the thread that creates them.
            TView view = Executers.InUiSync(() =>
            {
                TView v = _container.Resolve<TView>();
                v.DataContext = viewModel;
                return v;
            });

            return view;
        }

        /// <summary>
        /// The override is keyed on T, so the static type at the call site decides which
        /// constructor dependency it replaces.
        /// </summary>
        private ResolverOverride MakeResolverOverride<T>(T dependency) =>
            new DependencyOverride<T>(dependency);

        #endregion

        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    }
}
