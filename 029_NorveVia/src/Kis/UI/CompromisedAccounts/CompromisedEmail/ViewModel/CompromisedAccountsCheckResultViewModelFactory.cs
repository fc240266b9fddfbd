/*
 * Builds the result screen's view model for one account overview, picking the concrete type from
 * the functionality mode fixed when the factory is made. Each branch resolves its type from the
 * Unity container and overrides RegionContextParametersRetriever with one that returns a
 * dictionary holding the overview under OverviewParameter, which the view model's constructor
 * reads back. Automatic and on-demand modes pass EmptyPurchaseScenario.Instance instead of the
 * caller's scenario. The overload taking DetectedCompromisedAccountData first turns it into an
 * overview, then takes the same path.
 */
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Фабрика объектов <see cref="CompromisedAccountsCheckResultViewModel" />.
    /// </summary>
    public sealed class CompromisedAccountsCheckResultViewModelFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly AccountOverviewFactory _accountOverviewFactory;
        /// <summary>
        /// Set once in the constructor, so every Create call on this instance takes the same switch
        /// branch.
        /// </summary>
        private readonly CompromisedAccountsFunctionalityMode _functionalityMode;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="unityContainer">Контейнер IoC.</param>
        /// <param name="accountOverviewFactory">Фабрика объектов <see cref="AccountOverview"/>.</param>
        /// <param name="functionalityMode">Режим функциональности компонента проверки учетных записей.</param>
        public CompromisedAccountsCheckResultViewModelFactory(
            IUnityContainer unityContainer,
            AccountOverviewFactory accountOverviewFactory,
            CompromisedAccountsFunctionalityMode functionalityMode)
        {
            // functionalityMode is an enum value and so has nothing to null-check.
            unityContainer.ArgumentIsNotNull();
            accountOverviewFactory.ArgumentIsNotNull();

            _unityContainer = unityContainer;
            _accountOverviewFactory = accountOverviewFactory;
            _functionalityMode = functionalityMode;
        }

        /// <summary>
        /// Создает объект <see cref="CompromisedAccountsCheckResultViewModel" />.
        /// </summary>
        /// <param name="overview">Объект данных о результатах проверки компонента.</param>
        /// <param name="scenario">Сценарий покупки.</param>
        /// <returns>Созданный объект <see cref="CompromisedAccountsCheckResultViewModel" />.</returns>
        public CompromisedAccountsCheckResultViewModel Create(AccountOverview overview, PurchaseScenario scenario)
        {
            CompromisedAccountsCheckResultViewModel basedViewModel;
            switch (_functionalityMode)
            {
                case CompromisedAccountsFunctionalityMode.AutomaticMode:
                    {
                        // Only the retriever is overridden here; every other constructor argument
                        // of the view model comes from the container's own registrations.
                        var dependencyOverrides = new ResolverOverride[]
                        {
                            new DependencyOverride(typeof(RegionContextParametersRetriever), CreateAccountOverviewRetriever(overview, EmptyPurchaseScenario.Instance)),
                        };

                        basedViewModel = _unityContainer.Resolve<CompromisedAccountsCheckResultViewModel>(dependencyOverrides);
                        break;
                    }

                case CompromisedAccountsFunctionalityMode.OnDemandMode:
                    {
                        // The manual-check overrides from the container are joined with the
                        // retriever override into one array for a single Resolve call.
                        var basedDependencyOverrides = _unityContainer.GetManualCheckModeCompromisedAccountsDependencyOverrides();
                        var dependencyOverrides = new[]
                        {
                            new DependencyOverride(typeof(RegionContextParametersRetriever), CreateAccountOverviewRetriever(overview, EmptyPurchaseScenario.Instance)),
                        };

                        // The manual-check type is resolved, but it is returned through the base
                        // CompromisedAccountsCheckResultViewModel type.
                        basedViewModel = _unityContainer.Resolve<CompromisedEmail.ViewModel.ManualCheck.CompromisedAccountsManualCheckResultViewModel>(basedDependencyOverrides.Concat(dependencyOverrides).ToArray());
                        break;
                    }

                // Any mode other than AutomaticMode and OnDemandMode lands here. This is the only
                // branch that passes the caller's scenario on to the retriever.
                default:
                    {
                        var basedDependencyOverrides = _unityContainer.GetFreeModeCompromisedAccountsDependencyOverrides();
                        var dependencyOverrides = new[]
                        {
                            new DependencyOverride(typeof(RegionContextParametersRetriever), CreateAccountOverviewRetriever(overview, scenario))
                        };

                        basedViewModel = _unityContainer.Resolve<CompromisedEmail.ViewModel.Free.CompromisedAccountsCheckResultFreeViewModel>(basedDependencyOverrides.Concat(dependencyOverrides).ToArray());
                        break;
                    }
            }

            return basedViewModel;
        }

        /// <summary>
        /// Создает объект <see cref="CompromisedAccountsCheckResultViewModel" />.
        /// </summary>
        /// <param name="breachReadData">Данные об утечке от защитного решения.</param>
        /// <param name="scenario">Сценарий покупки.</param>
        /// <returns>Созданный объект <see cref="CompromisedAccountsCheckResultViewModel" />.</returns>
        public CompromisedAccountsCheckResultViewModel Create(DetectedCompromisedAccountData breachReadData, PurchaseScenario scenario)
        {
            // Converts the raw detection data into an AccountOverview, then delegates to the
            // overview overload, so both overloads resolve the view model the same way.
            var overview = _accountOverviewFactory.CreateAccountOverview(breachReadData);
            return Create(overview, scenario);
        }

        private static RegionContextParametersRetriever CreateAccountOverviewRetriever(AccountOverview overview, PurchaseScenario scenario)
        {
            // The key must be OverviewParameter. The view model's constructor casts the
            // retriever's result to Dictionary<string, object> and indexes it with that key, so a
            // different key would throw KeyNotFoundException during resolve.
            var parameters = new System.Collections.Generic.Dictionary<string, object>
            {
                { CompromisedAccountsCheckResultViewModel.OverviewParameter, overview }
            };
            // The scenario goes into the same dictionary object that the retriever below captures,
            // so whatever SaveScenario stores is visible to the resolved view model.
            PurchaseScenarioHolder.SaveScenario(parameters, scenario);

            // The lambda ignores the region name and returns the same dictionary instance on every
            // call, which is why the view model can call it with null.
            return new RegionContextParametersRetriever(regionName => parameters);
        }
    }
}
