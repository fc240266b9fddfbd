/*
 * Builds the dependency overrides that fit each compromised-accounts functionality mode, for use
 * when resolving components from the container. Automatic mode gets no overrides. On-demand mode
 * replaces the e-mail storage service with a stub. Every other mode gets the free-mode set, which
 * swaps in a free-mode breach factory and sets the mode to PromoMode.
 */
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.Kis.UI.CompromisedAccounts.Service;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public static class CompromisedAccountsUnityContainerExtensions
    {
        public static DependencyOverride[] GetFreeModeCompromisedAccountsDependencyOverrides(this IUnityContainer container)
        {
            return
            [
                new DependencyOverride(typeof(AccountBreachFactory), () =>  container.Resolve(typeof(FreeModeBreachFactory))),
                new DependencyOverride(typeof(CompromisedAccountsFunctionalityMode), CompromisedAccountsFunctionalityMode.PromoMode)
            ];
        }

        public static DependencyOverride[] GetManualCheckModeCompromisedAccountsDependencyOverrides(this IUnityContainer container)
        {
            return
            [
                    new DependencyOverride(typeof(ICompromisedEmailStorageService), () => container.Resolve(typeof(CompromisedEmailStorageServiceStub))),
                    new DependencyOverride(typeof(CompromisedAccountsFunctionalityMode), CompromisedAccountsFunctionalityMode.OnDemandMode),
            ];
        }

        public static DependencyOverride[] GetCompromisedAccountsDependencyOverrides(this IUnityContainer container, CompromisedAccountsFunctionalityMode functionalityMode)
        {
            // The discard arm handles every value except AutomaticMode and OnDemandMode, so
            // PromoMode and any other mode all get the free-mode overrides.
            return functionalityMode switch
            {
                CompromisedAccountsFunctionalityMode.AutomaticMode => [],
                CompromisedAccountsFunctionalityMode.OnDemandMode => container.GetManualCheckModeCompromisedAccountsDependencyOverrides(),
                _ => container.GetFreeModeCompromisedAccountsDependencyOverrides()
            };
        }

    }
}
