/*
 * Concrete view model for the activation-in-progress step. It adds no behaviour of its own, so
 * capturing the tier and locking navigation both come from the base class.
 */
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public sealed class TrialOrFreeSaasActivationActivatingViewModel
        : BaseTrialOrFreeWaitingSaasActivationViewModel
    {
        public TrialOrFreeSaasActivationActivatingViewModel(
            TrialOrFreeSaasActivationHolder holder,
            MainWindowNavigationController navigationController)
            : base(holder, navigationController)
        {
            Guard.ArgumentIsNotNull(holder);
        }
    }
}
