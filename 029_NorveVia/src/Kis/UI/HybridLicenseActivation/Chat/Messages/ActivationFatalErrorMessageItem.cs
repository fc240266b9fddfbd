/*
 * Chat message for a fatal activation error. The constructor fixes three things: the error from
 * the handler result, whether this is a free-product activation outside the Connect scenario, and
 * the UCP connection state. It then builds its commands: a lazily created purchase button, portal
 * links for licenses and device management, and handler switches back to code entry or to another
 * account. OnExit chooses among three exit paths. Blocked-code errors in the ActivationError
 * scenario go to the extend-protection promo. A handler that asks to return to waiting activation
 * does so unless the generic code-entry path applies. Anything else gets the base behaviour.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Ipm.ApplicationActions.Services;
using NorveVia.Kis.UI.LicenseActivation.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ActivationFatalErrorMessageItem : ActivationErrorBaseMessageItem<IHybridActivationErrorHandler>
    {
        /// <summary>
        /// Computed once in the constructor. A FreeProduct in the Connect scenario gives false, a
        /// FreeProduct in any other scenario gives true, and any other product type gives false.
        /// </summary>
        private readonly bool _isFreeLicenseActivation;

        public ActivationFatalErrorMessageItem(
            IHybridActivationErrorHandler handler,
            IWizardViewModel wizardViewModel,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            ProductType productType,
            ProductUrlProvider urlProvider,
            ProductEnvironment environment,
            OpenUrlService openUrlService,
            ViewNavigator viewNavigator,
            PurchaseButtonFactory purchaseButtonFactory,
            BrinenoPortalRedirector brinenoPortalRedirector,
            UcpService ucpService,
            ValidatorsFactory validatorsFactory)
        : base(handler, wizardViewModel, activeLicenseStateProvider, viewNavigator, urlProvider, environment, openUrlService, ucpService, validatorsFactory)
        {
            Guard.ArgumentIsNotNull(purchaseButtonFactory, nameof(purchaseButtonFactory));
            Guard.ArgumentIsNotNull(brinenoPortalRedirector, nameof(brinenoPortalRedirector));

            _isFreeLicenseActivation = productType == ProductType.FreeProduct &&
                                       ActivationScenario != ActivationScenarioType.Connect;
            Error = (ActivationError)Handler.GetResult();

            // This is a snapshot taken at construction; IsConnected is not updated if the
            // connection status changes later.
            IsConnected = ucpService.UcpConnectionStatus.IsConnected();

            // The button is created on first access to Value, not here, and is tagged with the
            // concrete type's name and an empty purchase scenario.
            PurchaseButton = new Lazy<PurchaseButtonViewModel>(() =>
                purchaseButtonFactory.CreateButtonFromActivationWizard<PurchaseButtonViewModel>(GetType().Name, EmptyPurchaseScenario.Instance));

            // The can-execute check allows the licenses link only when the error is
            // OnlyTrialOrShortLicenses.
            OpenMyDaldarioLinkCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.OpenMyLicensesPage(GetType().Name),
                () => CanShowMyDaldarioLink);

            // Opening the management console also completes the scenario with true. The command is
            // enabled only for MalformedInnerStructure.
            ManageDevicesCommand = new NavigateExternalCommand(() =>
            {
                brinenoPortalRedirector.ShowManagmentConsole(GetType().Name);
                CompleteScenario(true);
            }, () => Error is ActivationError.MalformedInnerStructure);
            EnterActivationCodeCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Decided to enter activation code");
                Handler.SwitchToWaitingActivation();
            });
            ChangeAccountCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Decided to change user account");
                Handler.SwitchUser();
            });

            Tracer.TraceInformation($"Activation fatal error {Error}");
        }

        public Lazy<PurchaseButtonViewModel> PurchaseButton { get; }

        /// <summary>
        /// Both conditions must hold. For example, AnttheftLicCodeWasBlocked on a paid product, or
        /// on a free product in the Connect scenario, gives false.
        /// </summary>
        public bool IsFreeActivationCodeBlocked => _isFreeLicenseActivation && Error == ActivationError.AnttheftLicCodeWasBlocked;
        public override ActivationError Error { get; }
        public bool IsConnected { get; }
        public bool CanShowMyDaldarioLink => Error == ActivationError.OnlyTrialOrShortLicenses;
        public ICommand OpenMyDaldarioLinkCommand { get; }

        public ICommand ManageDevicesCommand { get; }
        public ICommand EnterActivationCodeCommand { get; }
        public ICommand ChangeAccountCommand { get; }

        /// <summary>
        /// The handler's activation context is read on every call. The result is true for
        /// AutoFreeKeyWithConnect whatever the startup type. For AutoReactivation it is true only
        /// when the startup type is SuboptimalActivationTypedCodeWithConnect.
        /// </summary>
        public bool CanEnterActivationCodeInGeneric()
        {
            var activationContext = Handler.GetActivationContext();

            return activationContext.Scenario == ActivationScenarioType.AutoFreeKeyWithConnect ||
                   (activationContext.Scenario == ActivationScenarioType.AutoReactivation && activationContext.StartupScenarioType == StartupScenarioType.SuboptimalActivationTypedCodeWithConnect);
        }

        /// <summary>
        /// The order of checks matters. For example, AnttheftLicCodeWasBlockedKissAvailable in the
        /// ActivationError scenario shows the promo even when the handler would also switch to
        /// waiting activation. Both custom branches return Custom so the base exit does not run.
        /// </summary>
        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            if (ActivationScenario == ActivationScenarioType.ActivationError && Error.In(BackToSellScreenErrors))
            {
                Tracer.TraceInformation("Show SellScreen on exit");

                _viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance);
                return ExitBehaviour.Custom;
            }
            else if (Handler.ShouldSwitchToWaitingActivationOnCancel() && !CanEnterActivationCodeInGeneric())
            {
                Tracer.TraceInformation("Handler.SwitchToWaitingActivation on exit");
                Handler.SwitchToWaitingActivation();
                return ExitBehaviour.Custom;
            }

            // Reached when neither the sell-screen errors nor the switch back to waiting
            // activation apply.
            return base.OnExit(isOnWindowClose);
        }

        /// <summary>
        /// Membership is tested with In inside OnExit. Adding an error here sends it to the
        /// extend-protection promo on exit, but only in the ActivationError scenario.
        /// </summary>
        private static readonly ActivationError[] BackToSellScreenErrors =
        {
            ActivationError.AnttheftLicCodeWasBlocked,
            ActivationError.AnttheftLicCodeWasBlockedProactionAvialable,
            ActivationError.AnttheftLicCodeWasBlockedKissAvailable,
            ActivationError.AnttheftLicCodeWasBlockedNotFreeAvailable
        };
    }
}
