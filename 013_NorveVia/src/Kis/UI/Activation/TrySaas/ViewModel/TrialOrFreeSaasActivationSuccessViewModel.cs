/*
 * Builds the success page for a non-free tier request. The granted tier is read from the handler
 * once, in the constructor, and ProductType comes from the container. Finish leaves the wizard
 * through the startup action.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Activation.Common.ViewModel;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public sealed class TrialOrFreeSaasActivationSuccessViewModel : BaseTrialOrFreeSaasActivationViewModel<IRequestTierSuccessHandler>,
        IActivationSuccessViewModel
    {
        public TrialOrFreeSaasActivationSuccessViewModel(IRequestTierSuccessHandler handler, ProductType productType,
            ShowProductWindowStartupAction navigation)
            : base(handler)
        {
            ProductType = productType;
            Tier = handler.GetTier();

            // Finish opens the startup window or the dashboard; it does not return to the wizard.
            FinishCommand = new DelegateCommand(() => navigation.ShowStartupWindowOrDashboard());
        }

        public RequestTier Tier { get; private set; }
        public ProductType ProductType { get; private set; }
        public ICommand FinishCommand { get; private set; }
    }
}
