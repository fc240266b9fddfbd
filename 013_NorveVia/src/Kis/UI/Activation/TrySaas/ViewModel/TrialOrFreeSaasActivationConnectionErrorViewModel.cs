/*
 * Builds the page shown when a tier request cannot connect. Retry goes back to the native handler.
 * The proxy settings command and request object are taken from the shared
 * UcpConnectionFailedViewModel, so this page reuses its proxy handling instead of having its own.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Activation.Common.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public sealed class TrialOrFreeSaasActivationConnectionErrorViewModel : BaseTrialOrFreeSaasActivationViewModel<IRequestTierConnectionErrorHandler>,
        IUcpConnectionFailedViewModel
    {
        public TrialOrFreeSaasActivationConnectionErrorViewModel(IRequestTierConnectionErrorHandler handler,
            ShellNavigationController navigationCommands,
            UcpConnectionFailedViewModel ucpConnectionFailedViewModel)
            : base(handler)
        {
            Guard.ArgumentIsNotNull(navigationCommands, "navigationCommands");
            Guard.ArgumentIsNotNull(ucpConnectionFailedViewModel, "ucpConnectionFailedViewModel");

            RetryCommand = new DelegateCommand(() => handler.Retry());
            // These are references to the shared view model's members, so the proxy dialog and its
            // request object belong to that instance.
            ShowProxySettingsCommand = ucpConnectionFailedViewModel.ShowProxySettingsCommand;
            ShowSupportCommand = new DelegateCommand(() => navigationCommands.ShowSupport());
            ProxyServerSettingsRequest = ucpConnectionFailedViewModel.ProxyServerSettingsRequest;
        }

        public ICommand RetryCommand { get; private set; }
        public ICommand ShowProxySettingsCommand { get; private set; }
        public ICommand ShowSupportCommand { get; private set; }
        public object ProxyServerSettingsRequest { get; }
    }
}
