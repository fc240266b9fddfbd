using System.Collections.Generic;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Kis.UI.Common.Services.Purchase
{
    /// <summary>
    /// Allows save and restore <see cref="PurchaseScenario"/> object in <see cref="NavigationContext"/>.
    /// </summary>
    public sealed class PurchaseScenarioHolder
    {
        /// <summary>
        /// Creates an instance of the <see cref="PurchaseScenarioHolder" /> class.
        /// </summary>
        /// <param name="parametersRetriever">Navigation context parameters retriever.</param>
        public PurchaseScenarioHolder(RegionContextParametersRetriever parametersRetriever)
        {
            _parametersRetriever = parametersRetriever.EnsureArgumentIsNotNull();

            // Starts with the shared empty instance rather than null, so CurrentScenario has a
            // value before any load.
            CurrentScenario = EmptyPurchaseScenario.Instance;
        }

        /// <summary>
        /// Current purchase scenario.
        /// </summary>
        public PurchaseScenario CurrentScenario { get; private set; }

        /// <summary>
        /// Loads existing <see cref="PurchaseScenario"/> from the region context or, if it
        /// doesn't exist, creates a new one with specified <paramref name="newScenarioType"/>.
        /// </summary>
        /// <param name="navigationContext">
        /// Navigation context from which should be get scenario.
        /// </param>
        /// <param name="newScenarioType">Purchase scenario type in case of a new scenario creating.</param>
        /// <param name="regionName">Name of the region whose context holds the scenario.</param>
        /// <returns>Loaded (or created) scenario.</returns>
        public PurchaseScenario LoadOrCreateScenario(NavigationContext navigationContext, string newScenarioType, string regionName = null)
        {
            // The scenario is looked up through the parameters retriever, for regionName when one
            // is given.
            Guard.ArgumentIsNotNull(newScenarioType);

            PurchaseScenario scenario = GetScenarioFromContextOrCreateEmpty(regionName);
            return LoadOrCreateScenario(scenario, newScenarioType);
        }

        /// <summary>
        /// Loads existing <see cref="PurchaseScenario"/> or, if it
        /// doesn't exist, creates a new one with specified <paramref name="newScenarioType"/>.
        /// </summary>
        /// <param name="purchaseScenario">Purchase scenario from which should be get scenario.</param>
        /// <param name="newScenarioType">Purchase scenario type in case of a new scenario creating.</param>
        /// <returns>Loaded (or created) scenario.</returns>
        public PurchaseScenario LoadOrCreateScenario(PurchaseScenario purchaseScenario, string newScenarioType)
        {
            Guard.ArgumentIsNotNull(newScenarioType);

            // An empty scenario is replaced by a new one of newScenarioType, while an existing one
            // keeps its data and gets the new type. purchaseScenario must not be null, since only
            // newScenarioType is guarded. The result always becomes CurrentScenario.
            return CurrentScenario = purchaseScenario.IsEmpty
                ? new FilledPurchaseScenario(newScenarioType)
                : purchaseScenario.SetScenarioType(newScenarioType);
        }

        /// <summary>
        /// Loads existing <see cref="PurchaseScenario"/> from the region context.
        /// </summary>
        public PurchaseScenario LoadScenario(NavigationContext navigationContext)
        {
            // If the context holds no scenario, CurrentScenario becomes the empty instance and any
            // scenario held before is dropped.
            return CurrentScenario = GetScenarioFromContextOrCreateEmpty();
        }

        public void ReleaseScenario()
        {
            // Resets to the empty instance instead of null, so a later LoadOrCreateScenario sees
            // it as empty.
            CurrentScenario = EmptyPurchaseScenario.Instance;
        }

        /// <summary>
        /// Creates a new scenario with specified <paramref name="scenarioType"/>.
        /// </summary>
        /// <param name="scenarioType">Purchase scenario type.</param>
        /// <returns>Created scenario.</returns>
        public PurchaseScenario CreateScenario(string scenarioType)
        {
            // Unlike the load methods, this rejects an empty type as well as null.
            Guard.ArgumentIsNotNullOrEmpty(scenarioType);
            return CurrentScenario = new FilledPurchaseScenario(scenarioType);
        }

        public void SaveScenario(NavigationContext navigationContext)
        {
            IRegionNavigationService navigationService = navigationContext.NavigationService;
            IRegion region = navigationService.Region;

            // A missing context, or one that is not a Dictionary<string, object>, is replaced by a
            // new dictionary, and whatever was there is discarded. An existing dictionary keeps
            // its other entries.
            var context = region.Context as Dictionary<string, object> ?? new Dictionary<string, object>();
            context[PurchaseScenarioContextParameterName] = CurrentScenario;
            // Assigned back so that a newly created dictionary becomes the region context.
            region.Context = context;
        }

        /// <summary>
        /// Writes into the given parameters only and leaves CurrentScenario unchanged.
        /// </summary>
        public static void SaveScenario(IDictionary<string, object> navigationContextParameters, PurchaseScenario scenario)
        {
            navigationContextParameters[PurchaseScenarioContextParameterName] = scenario;
        }

        private PurchaseScenario GetScenarioFromContextOrCreateEmpty(string regionName = null)
        {
            // Reads the same key that SaveScenario writes, so a stored scenario is found here.
            return _parametersRetriever.TryExtractParameter(PurchaseScenarioContextParameterName,
                                                            out PurchaseScenario scenario,
                                                            regionName)
                ? scenario
                : EmptyPurchaseScenario.Instance;
        }

        private readonly RegionContextParametersRetriever _parametersRetriever;
        private const string PurchaseScenarioContextParameterName = "PurchaseScenarioContext";
    }
}
