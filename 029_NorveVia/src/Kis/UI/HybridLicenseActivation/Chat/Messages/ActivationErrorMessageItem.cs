/*
 * Chat message for a recoverable activation error. It reads the error once from the handler result
 * and logs it. It offers a Retry command that hands control back to the handler. It also exposes a
 * proxy settings command and the matching interaction request, both taken from one proxy settings
 * holder. The help and free-download link commands come from the base class.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ActivationErrorMessageItem : ActivationErrorBaseMessageItem<IHybridActivationRecoverableErrorHandler>
    {
        public ActivationErrorMessageItem(
            IHybridActivationRecoverableErrorHandler handler,
            IWizardViewModel wizardViewModel,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            ViewNavigator viewNavigator,
            ProductUrlProvider urlProvider,
            ProductEnvironment environment,
            OpenUrlService openUrlService,
            IProxyServerSettingsRequestHolder proxyServerSettingsRequestHolder,
            UcpService ucpService,
            ValidatorsFactory validatorsFactory)
            : base(handler, wizardViewModel, activeLicenseStateProvider, viewNavigator, urlProvider, environment, openUrlService, ucpService, validatorsFactory)
        {
            Guard.ArgumentIsNotNull(proxyServerSettingsRequestHolder, nameof(proxyServerSettingsRequestHolder));
            // The handler result is cast to ActivationError once here. Because Error is get-only,
            // the message keeps this value even if it is asked again later.
            Error = (ActivationError)Handler.GetResult();
            // Retry only logs and delegates to the handler; this message changes none of its own
            // state.
            RetryCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Retry");
                Handler.Retry();
            });
            Tracer.TraceInformation($"Activation error {Error}");
            // The command raises the holder's request, and the same holder supplies the request
            // object exposed below, so both refer to one source.
            ShowProxySettingsCommand = new DelegateCommand(proxyServerSettingsRequestHolder.RaiseInteractionRequest);
            ProxyServerSettingsRequest = proxyServerSettingsRequestHolder.GetInteractionRequest();
        }

        public ICommand ShowProxySettingsCommand { get; }
        public object ProxyServerSettingsRequest { get; }
        public override ActivationError Error { get; }

        public ICommand RetryCommand { get; }
    }
}
