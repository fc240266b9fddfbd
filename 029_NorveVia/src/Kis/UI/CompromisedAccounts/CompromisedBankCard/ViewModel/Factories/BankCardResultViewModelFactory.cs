/*
 * Builds a CompromisedBankCardResultViewModel without region navigation. The public Create turns
 * detected account data into a BankCardOverview wired to the no-op list controller. It then puts
 * the overview into a parameter dictionary together with the empty purchase scenario. Finally it
 * resolves the view model from the Unity container with a RegionContextParametersRetriever
 * override, so the view model's constructor finds the overview under BankCardOverviewParameter.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel.Factories
{
    public sealed class BankCardResultViewModelFactory
    {
        private readonly IUnityContainer _unityContainer;

        private readonly FakeBankCardOverviewListController _fakeBankCardOverviewListController;

        private readonly BankCardOverviewViewModelFactory _bankCardOverviewFactory;

        public BankCardResultViewModelFactory(
             IUnityContainer unityContainer,
             FakeBankCardOverviewListController fakeBankCardOverviewListController,
             BankCardOverviewViewModelFactory bankCardOverviewFactory)
        {
            _unityContainer = Guard.EnsureArgumentIsNotNull(unityContainer, nameof(unityContainer));
            _fakeBankCardOverviewListController = Guard.EnsureArgumentIsNotNull(fakeBankCardOverviewListController, nameof(fakeBankCardOverviewListController));
            _bankCardOverviewFactory = Guard.EnsureArgumentIsNotNull(bankCardOverviewFactory, nameof(bankCardOverviewFactory));
        }

        public CompromisedBankCardResultViewModel Create(
            DetectedCompromisedAccountData breachReadData)
        {
            // Because the fake controller is passed, list callbacks raised by this overview have
            // no effect.
            return Create(_bankCardOverviewFactory.Create(breachReadData, _fakeBankCardOverviewListController));
        }

        private CompromisedBankCardResultViewModel Create(
            BankCardOverview overview)
        {
            var overviewRetriever = CreateOverviewRetriever(overview, EmptyPurchaseScenario.Instance);
            // The override replaces the retriever only for this one Resolve call; the container's
            // other dependencies are injected as usual.
            var retrieverOverride = new DependencyOverride(typeof(RegionContextParametersRetriever), overviewRetriever);
            return _unityContainer.Resolve<CompromisedBankCardResultViewModel>(retrieverOverride);
        }

        private static RegionContextParametersRetriever CreateOverviewRetriever(
            BankCardOverview overview,
            PurchaseScenario scenario)
        {
            var parameters = new Dictionary<string, object>
            {
                {
                    CompromisedBankCardResultViewModel.BankCardOverviewParameter,
                    overview
                }
            };

            // Stores the scenario in the same dictionary, so consumers read it through the same
            // retriever.
            PurchaseScenarioHolder.SaveScenario(parameters, scenario);

            // The lambda ignores the region name, so every region gets this same dictionary.
            return new RegionContextParametersRetriever((regionName) => parameters);
        }
    }
}
