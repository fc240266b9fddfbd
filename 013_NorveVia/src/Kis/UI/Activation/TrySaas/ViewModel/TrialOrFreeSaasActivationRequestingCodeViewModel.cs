/*
 * Waiting page for the requesting-code state. Everything it does comes from its waiting-page base
 * class, which receives the holder and the navigation controller.
 */
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public sealed class TrialOrFreeSaasActivationRequestingCodeViewModel : BaseTrialOrFreeWaitingSaasActivationViewModel
    {
        public TrialOrFreeSaasActivationRequestingCodeViewModel(TrialOrFreeSaasActivationHolder holder, MainWindowNavigationController navigationController)
            : base(holder, navigationController)
        {
            Guard.ArgumentIsNotNull(holder, "holder");
        }
    }
}
