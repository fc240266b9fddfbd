/*
 * Builds the error page shown when a tier request fails. It reads the result code from the handler
 * once, during construction, and sorts it into an activation error or a UCP error. The view uses
 * ErrorType to decide which property to display. It also exposes commands to open the licenses
 * portal, a support link for the error, and the support page.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Activation.Common.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public sealed class TrialOrFreeSaasActivationActivationErrorViewModel : BaseTrialOrFreeSaasActivationViewModel<IRequestTierErrorHandler>,
        IActivationErrorPageViewModel
    {
        public TrialOrFreeSaasActivationActivationErrorViewModel(
            IRequestTierErrorHandler handler,
            ShellNavigationController navigationCommands,
            BrinenoPortalRedirector brinenoPortalRedirector,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            ProductUrlProvider productUrlProvider)
            : base(handler)
        {
            Guard.ArgumentIsNotNull(navigationCommands, "navigationCommands");
            Guard.ArgumentIsNotNull(brinenoPortalRedirector, "brinenoPortalRedirector");
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, "openUrlInDefaultBrowser");
            Guard.ArgumentIsNotNull(productUrlProvider, "productUrlProvider");

            // Each external command passes GetType().Name to the redirector and the browser
            // service as the source of the call.
            OpenUcpPortalCommand =
                new NavigateExternalCommand(() => brinenoPortalRedirector.OpenMyLicensesPage(GetType().Name, true));
            // The link is built when the command runs, not here, so it reads ActivationError after
            // SetError has filled it in.
            ErrorSupportLinkCommand =
                new NavigateExternalCommand(
                    () => openUrlInDefaultBrowser.OpenExternalUrl(
                        productUrlProvider.ActivationErrorLink(ActivationError, GetType().Name),
                        GetType().Name));

            ShowSupportCommand = new DelegateCommand(() => navigationCommands.ShowSupport());
            // Runs last, after the commands exist; the command lambdas only read the error
            // properties when they are invoked.
            SetError(handler);
        }

        public ActivationError ActivationError { get; private set; }
        public UcpResultCode UcpError { get; private set; }
        public ActivationErrorType ErrorType { get; private set; }

        /// <summary>
        /// Always false, so this page reports that changing account is not available.
        /// </summary>
        public bool IsChangeAccountAvailable
        {
            get { return false; }
        }

        public ICommand OpenUcpPortalCommand { get; }
        public ICommand ErrorSupportLinkCommand { get; }
        public ICommand ShowChangeAccountCommand { get; private set; }
        public ICommand ShowSupportCommand { get; }

        /// <summary>
        /// Sorts the raw code by checking the enums in order. A value defined in ActivationError
        /// wins, even if UcpResultCode defines the same value. A value defined only in
        /// UcpResultCode becomes a UCP error. Any other value is still cast to ActivationError, but
        /// it is traced as an error rather than as information. For example, a code that neither
        /// enum defines ends up with ErrorType ActivationError and an undefined ActivationError
        /// value. The :X format writes the raw code in hex.
        /// </summary>
        private void SetError(IRequestTierErrorHandler handler)
        {
            var errorCode = handler.GetResult();

            // The value is converted to uint for this lookup; the UcpResultCode lookup below uses
            // the code as the handler returned it.
            if (Enum.IsDefined(typeof(ActivationError), (uint)errorCode))
            {
                ErrorType = ActivationErrorType.ActivationError;
                ActivationError = (ActivationError)errorCode;
                Trace.TraceInformation($"ErrorType {ErrorType} Error: {ActivationError} 0x{errorCode:X}");
            }
            else if (Enum.IsDefined(typeof(UcpResultCode), errorCode))
            {
                ErrorType = ActivationErrorType.UcpError;
                UcpError = (UcpResultCode)errorCode;
                Trace.TraceInformation($"ErrorType {ErrorType} Error: {UcpError} 0x{errorCode:X}");
            }
            else
            {
                ErrorType = ActivationErrorType.ActivationError;
                ActivationError = (ActivationError)errorCode;
                Trace.TraceError($"ErrorType {ErrorType} Error: {ActivationError} 0x{errorCode:X}");
            }
        }
    }
}
