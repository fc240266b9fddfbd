/*
 * Builds a CompromisedPhoneNumberResultViewModel for one detected compromised phone-number
 * account. The public Create turns the breach data into a PhoneNumberOverview through
 * PhoneNumberOverviewFactory. The private Create then wraps that overview in a
 * RegionContextParametersRetriever. It resolves the view model from the Unity container with a
 * dependency override, so the resolved view model receives this retriever. The retriever's
 * parameter dictionary carries the overview and a purchase scenario that PurchaseScenarioHolder
 * saves into it.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using ResolverOverride = NorveVia.UI.Framework.IoC.Overrides.ResolverOverride;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public class CompromisedPhoneNumberCheckResultViewModelFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly FakePhoneNumberOverviewListController _fakePhoneNumberOverviewListController;
        private readonly PhoneNumberOverviewFactory _phoneNumberOverviewFactory;

        public CompromisedPhoneNumberCheckResultViewModelFactory(IUnityContainer unityContainer, FakePhoneNumberOverviewListController fakePhoneNumberOverviewListController, PhoneNumberOverviewFactory phoneNumberOverviewFactory)
        {
            Guard.ArgumentIsNotNull(unityContainer);
            Guard.ArgumentIsNotNull(fakePhoneNumberOverviewListController);
            Guard.ArgumentIsNotNull(phoneNumberOverviewFactory);
            _unityContainer = unityContainer;
            _fakePhoneNumberOverviewListController = fakePhoneNumberOverviewListController;
            _phoneNumberOverviewFactory = phoneNumberOverviewFactory;
        }

        public CompromisedPhoneNumberResultViewModel Create(DetectedCompromisedAccountData breachReadData, PurchaseScenario scenario)
        {
            // The overview is bound to the fake list controller rather than to a list view model;
            // CompromisedPhoneNumberListViewModel, by contrast, passes itself when it creates
            // overviews.
            return Create(_phoneNumberOverviewFactory.CreatePhoneNumber(breachReadData, _fakePhoneNumberOverviewListController), scenario);
        }

        private CompromisedPhoneNumberResultViewModel Create(PhoneNumberOverview overview, PurchaseScenario scenario)
        {
            var navigationContextRetriever = CreatePhoneNumberOverviewRetriever(overview, EmptyPurchaseScenario.Instance);
            // The override applies to this Resolve call only, so each created view model gets its
            // own retriever instead of the container's usual RegionContextParametersRetriever.
            var resolverOverride = new DependencyOverride(typeof (RegionContextParametersRetriever), navigationContextRetriever);
            return _unityContainer.Resolve<CompromisedPhoneNumberResultViewModel>(resolverOverride);
        }
        private static RegionContextParametersRetriever CreatePhoneNumberOverviewRetriever(PhoneNumberOverview overview, PurchaseScenario scenario)
        {
            // The key string must match the one the result view model reads the overview by.
            var parameters = new Dictionary<string, object> {{"PhoneNumberOverviewParameter", overview}};
            PurchaseScenarioHolder.SaveScenario(parameters, scenario);
            // The lambda ignores regionName, so every region name yields the same captured
            // dictionary.
            return new RegionContextParametersRetriever(regionName => parameters);
        }
    }
}
