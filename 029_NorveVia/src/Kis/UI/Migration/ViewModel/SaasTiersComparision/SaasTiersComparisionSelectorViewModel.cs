/*
 * Hosts one of two tiers-comparison view models and picks which one in its constructor. When the
 * isPromotionScenario region parameter is true, it resolves the promotion-scenario variant from
 * the Unity container; otherwise it resolves the plain one. Activation and Prism navigation
 * callbacks are then forwarded to the chosen child, and the navigation callbacks only if the child
 * implements INavigationAware.
 */
using Prism.Regions;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Migration.ViewModel.SaasTiersComparision
{
    public class SaasTiersComparisionSelectorViewModel : BaseViewModel, IActivationAware, INavigationAware
    {
        public const string IsPromotionScenarioParameterName = "isPromotionScenario";

        private readonly IUnityContainer _container;

        private readonly bool _isPromotionScenario;

        public SaasTiersComparisionSelectorViewModel(IUnityContainer container, RegionContextParametersRetriever parametersRetriever)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(parametersRetriever);

            _container = container;

            // The lookup's return value is ignored; the flag is used only to choose the child
            // model below.
            parametersRetriever.TryExtractParameter(IsPromotionScenarioParameterName, out _isPromotionScenario);

            // The child is chosen once, here: TiersComparisionViewModel has a private setter and
            // is not reassigned elsewhere, so the choice holds for this instance's lifetime.
            SelectTiersComparisionViewModel();
        }

        public ISaasTiersComparisionViewModel TiersComparisionViewModel { get; private set; }

        public void Activate()
        {
            TiersComparisionViewModel?.Activate();
        }

        public void Deactivate()
        {
            TiersComparisionViewModel?.Deactivate();
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            (TiersComparisionViewModel as INavigationAware)?.OnNavigatedTo(navigationContext);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Falls back to true when there is no navigation-aware child, so Prism may reuse this
            // instance for the navigation.
            return (TiersComparisionViewModel as INavigationAware)?.IsNavigationTarget(navigationContext) ?? true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            (TiersComparisionViewModel as INavigationAware)?.OnNavigatedFrom(navigationContext);
        }

        private ISaasTiersComparisionViewModel GetTiersComparision()
        {
            return _container.Resolve<SaasTiersComparisionViewModel>();
        }

        protected ISaasTiersComparisionViewModel GetPromotionScenarioTiersComparision()
        {
            // Resolving the promotion variant runs its constructor, which asserts that the feature
            // parameter is present.
            return _container.Resolve<PromotionScenarioSaasTiersComparisionViewModel>();
        }

        private void SelectTiersComparisionViewModel()
        {
            TiersComparisionViewModel = _isPromotionScenario ? GetPromotionScenarioTiersComparision() : GetTiersComparision();

            Trace.TraceInformation($"TiersComparision ViewModel={TiersComparisionViewModel?.GetType().Name ?? "<NULL>"}");
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("FreeTier");
    }
}
