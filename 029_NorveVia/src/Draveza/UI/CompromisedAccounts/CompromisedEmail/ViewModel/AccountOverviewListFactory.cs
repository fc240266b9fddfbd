using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.Kis.UI.CompromisedAccounts.Service;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Факторка, которая в зависимости
    /// от режима (ручная проверка или автоматическая) создает необходимый
    /// AccountOverviewList объект.
    /// Можно не создавать такую обертку, а делать Resolve(param) в местах кДибо, но лучше инкапсулировать работу с контейнером.
    /// </summary>
    public sealed class AccountOverviewListFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly CompromisedAccountsFunctionalityMode _functionalityMode;

        public AccountOverviewListFactory(CompromisedAccountsFunctionalityMode functionalityMode, IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _unityContainer = container;
            _functionalityMode = functionalityMode;
        }

        /// <summary>
        /// The overrides depend on the mode fixed at construction, so every list from one factory
        /// gets the same mode-specific dependencies.
        /// </summary>
        public AccountOverviewList Create()
        {
            return _unityContainer.Resolve<AccountOverviewList>(
                    _unityContainer
                     .GetCompromisedAccountsDependencyOverrides(_functionalityMode)
            );
        }
    }
}
