/*
 * Runs the in-product UCP registration step of hybrid license activation. The constructor reads
 * the registration parameters from the waiting handler once and gives the base connection logic a
 * nested chat customization. That customization turns parameter flags into chat commands, and each
 * command calls the handler or cancels the wizard. It also sends success and error callbacks back
 * to the owner. Both success callbacks, account creation and connection, end in
 * OnScenarioCompleted, which confirms the handler. Every interrupt-confirmation question is passed
 * to the injected IConfirmChatInterrupt.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic
{
    using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
    using NorveVia.Kis.UI.Chat.Common;
    using NorveVia.Kis.UI.Chat.Common.Services;
    using NorveVia.Kis.UI.Chat.Services;
    using NorveVia.Kis.UI.Chat.ViewModel;
    using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
    using NorveVia.Kis.UI.HybridLicenseActivation.Extensions;
    using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Kis.UI.Ucp.Chat.Logic;
    using NorveVia.Kis.UI.Ucp.Chat.Messages;
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Kis.UI.UcpRegistration.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Ucp;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Services.SingleSignOn;
    using NorveVia.UI.Core.Ucp;
    using NorveVia.UI.Core.Validation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Statistics;
    using System;
    using System.Collections.Generic;

    internal sealed class ProductUcpRegistrationSubLogic : ProductUcpConnectionSubLogicCore, IConfirmChatInterrupt
    {
        private readonly IHybridActivationWaitingForUcpRegistrationHandler _handler;
        private readonly IConfirmChatInterrupt _confirmChatInterrupt;
        /// <summary>
        /// Kept for the life of the object because OnScenarioCompleted reads its Type after
        /// construction.
        /// </summary>
        private readonly UcpRegistrationParameters _parameters;

        public ProductUcpRegistrationSubLogic(
            ProductType productType,
            IHybridActivationWaitingForUcpRegistrationHandler handler,
            IWizardViewModel host,
            IConfirmChatInterrupt confirmChatInterrupt,
            UcpService ucpService,
            IUcpServicesFactory serviceFactory,
            UcpStatisticsSink ucpStatisticsSink,
            IMessageBuilder messageBuilder,
            UIStatisticsHandler uiStatistics,
            AgreementsManager agreementsManager,
            RegionSelectorService regionSelectorService,
            Func<ComponentTracer, CheckRegionSelectionService> checkRegionSelectionFactory,
            Func<string, EmailViewModel> emailViewModelFactory,
            UcpSingleSignOnService ucpSingleSignOnService,
            ISsoOptionsProvider ssoOptionsProvider,
            IUcpResultCode<UcpResultCode> resultCodeConverter,
            ValidatorsFactory validatorsFactory,
            UcpClientFacade ucpClientFacade,
            IAutotestEnvironment autotestEnvironment)
            : base(
                productType,
                ucpService,
                serviceFactory,
                ucpStatisticsSink,
                messageBuilder,
                uiStatistics,
                agreementsManager,
                regionSelectorService,
                checkRegionSelectionFactory,
                emailViewModelFactory,
                ucpSingleSignOnService,
                ssoOptionsProvider,
                resultCodeConverter,
                validatorsFactory,
                ucpClientFacade,
                autotestEnvironment)
        {
            _handler = Guard.EnsureArgumentIsNotNull(handler);
            _confirmChatInterrupt = Guard.EnsureArgumentIsNotNull(confirmChatInterrupt);

            // The parameters must be non-null: the trace below, the scenario and the command set
            // are all derived from them.
            _parameters = handler.GetParameters();
            Guard.IsNotNull(_parameters);

            Tracer.TraceInformation($"BrinenoAgreementType: {_parameters.BrinenoAgreementType}; UcpRegistrationType: {_parameters.Type}; UcpRegistrationFlags: {_parameters.Flags}");

            // Built last because it reads _parameters and keeps a reference to this object. It
            // calls back into this object for tracing and for completion.
            ChatCustomization = new HybridActivationUcpChatCustomization(this, _handler, _parameters, host, uiStatistics);
        }

        /// <summary>
        /// Both success callbacks of the customization end here.
        /// </summary>
        private void OnScenarioCompleted()
        {
            // A success message carrying the owner id is shown only for additional activation.
            // Every other registration type confirms with no chat message.
            if (_parameters.Type == UcpRegistrationType.AdditionalActivation)
            {
                PushMessage(MakeMessage<UcpConnectionSuccessMessageItem>()
                    .With(UcpService.OwnerId));
            }

            // Runs for every registration type, and only after any success message has been
            // pushed.
            _handler.Confirm();
        }

        #region IConfirmChatInterrupt

        /// <summary>
        /// Every interrupt member below forwards unchanged to the injected object, so this class
        /// adds no confirmation rules of its own.
        /// </summary>
        public bool ShouldConfirmCancel => _confirmChatInterrupt.ShouldConfirmCancel;

        public bool ShouldConfirmExit => _confirmChatInterrupt.ShouldConfirmExit;

        public ChatConfirmationObject GetConfirmationObject() => _confirmChatInterrupt.GetConfirmationObject();

        public ExitBehaviour OnExit(bool isOnWindowClose) => _confirmChatInterrupt.OnExit(isOnWindowClose);

        public void OnContinueScenario() => _confirmChatInterrupt.OnContinueScenario();

        public bool OnWindowClose() => _confirmChatInterrupt.OnWindowClose();

        #endregion

        /// <summary>
        /// Feeds the base connection logic with the agreement type, scenario and commands, all
        /// fixed when it is constructed. It routes outcome callbacks back to the owner.
        /// </summary>
        private sealed class HybridActivationUcpChatCustomization : IUcpChatCustomization
        {
            private readonly ProductUcpRegistrationSubLogic _owner;
            private readonly IHybridActivationWaitingForUcpRegistrationHandler _handler;
            private readonly IWizardViewModel _activationWizardViewModel;
            private readonly UIStatisticsHandler _uiStatistics;
            private readonly UcpRegistrationScenario _ucpRegistrationScenario;

            internal HybridActivationUcpChatCustomization(
                ProductUcpRegistrationSubLogic owner,
                IHybridActivationWaitingForUcpRegistrationHandler handler,
                UcpRegistrationParameters parameters,
                IWizardViewModel activationWizardViewModel,
                UIStatisticsHandler uiStatistics)
            {
                // The parameters are only checked here, not stored. Everything later read from
                // them is copied during this constructor.
                Guard.ArgumentIsNotNull(parameters);
                _owner = Guard.EnsureArgumentIsNotNull(owner);
                _handler = Guard.EnsureArgumentIsNotNull(handler);
                _activationWizardViewModel = Guard.EnsureArgumentIsNotNull(activationWizardViewModel);
                _uiStatistics = Guard.EnsureArgumentIsNotNull(uiStatistics);

                BrinenoAgreementType = parameters.BrinenoAgreementType;

                // The commands are added in this order: ActivateLicense, Skip, SkipError, Back,
                // Cancel. Each one is added only when its flag is set. For example, Flags =
                // SkipAvailable | BackAvailable gives two commands, Skip then Back.
                var commands = new List<SupportedCommand>();

                if (parameters.Flags.HasFlag(UcpRegistrationFlags.ActivationAvailable))
                {
                    // Each handler command logs its action on the owner's tracer before calling
                    // the matching handler method.
                    commands.Add(new SupportedCommand(SupportedCommandId.ActivateLicense,
                        new DelegateCommand(() => { _owner.Tracer.TraceInformation("Handler.SwitchToWaitingActivation"); handler.SwitchToWaitingActivation(); })));
                }

                if (parameters.Flags.HasFlag(UcpRegistrationFlags.SkipAvailable))
                {
                    commands.Add(new SupportedCommand(SupportedCommandId.Skip,
                        new DelegateCommand(() => { _owner.Tracer.TraceInformation("Handler.Skip"); handler.Skip(); })));
                }

                if (parameters.Flags.HasFlag(UcpRegistrationFlags.SkipErrorAvailable))
                {
                    commands.Add(new SupportedCommand(SupportedCommandId.SkipError,
                        new DelegateCommand(() => { _owner.Tracer.TraceInformation("Handler.SkipError"); handler.SkipError(); })));
                }

                if (parameters.Flags.HasFlag(UcpRegistrationFlags.BackAvailable))
                {
                    commands.Add(new SupportedCommand(SupportedCommandId.Back,
                        new DelegateCommand(() => { _owner.Tracer.TraceInformation("Handler.Back"); handler.Back(); })));
                }

                // Cancel goes to the activation wizard, not to the handler. It is the only command
                // that does not call the handler.
                if (parameters.Flags.HasFlag(UcpRegistrationFlags.WaitingCancelAvailable))
                {
                    commands.Add(new SupportedCommand(SupportedCommandId.Cancel,
                        new DelegateCommand(() => { _owner.Tracer.TraceInformation("Cancel ucp connection"); _activationWizardViewModel.Cancel(); })));
                }

                // A read-only view over the list built above. The set of commands cannot change
                // after construction.
                Commands = commands.AsReadOnly();

                _ucpRegistrationScenario = parameters.Type.GetScenario();
                _owner.Tracer.TraceInformation($"Scenario: {_ucpRegistrationScenario}");

                // Cleared here and set only in OnUcpAccountCreated. It therefore reports whether
                // this registration run created an account.
                activationWizardViewModel.WasAccountCreated = false;

                // Read once from its flag, like the commands.
                IsNeedShowAccountMissed = parameters.Flags.HasFlag(UcpRegistrationFlags.ShowErrorMessageOnAccountMissingEnabled);
            }

            /// <summary>
            /// The only settable member. It starts at Default.
            /// </summary>
            public UcpAuthFormType AuthFormType { get; set; } = UcpAuthFormType.Default;

            public BrinenoAgreementType BrinenoAgreementType { get; }

            public IReadOnlyList<SupportedCommand> Commands { get; }

            public UcpRegistrationScenario GetScenario()
            {
                return _ucpRegistrationScenario;
            }

            /// <summary>
            /// The flag is set before completion, so it is already true when the handler is
            /// confirmed.
            /// </summary>
            public void OnUcpAccountCreated(string account)
            {
                _activationWizardViewModel.WasAccountCreated = true;
                _owner.OnScenarioCompleted();
            }

            public void OnUcpConnected()
            {
                _owner.OnScenarioCompleted();
            }

            /// <summary>
            /// The failure is logged and a statistics event is sent before the owner handles the
            /// error.
            /// </summary>
            public void OnRegistrationUcpError(UcpResultCode error)
            {
                OnFailure(error);
                _owner.OnRegistrationUcpError(error);
            }

            /// <summary>
            /// Same sequence as the registration error path. Only the owner method that receives
            /// the error differs.
            /// </summary>
            public void OnLoginUcpError(UcpResultCode error)
            {
                OnFailure(error);
                _owner.OnLoginUcpError(error);
            }

            public bool IsNeedShowAccountMissed { get; }

            /// <summary>
            /// Shared by both error paths. Login and registration failures therefore produce the
            /// same RegistrationFailure statistics tag, and the code shows up in the warning as
            /// hexadecimal.
            /// </summary>
            private void OnFailure(UcpResultCode error)
            {
                _owner.Tracer.TraceWarning($"Could not register. Error: 0x{error:X}");
                SendStatistics("RegistrationFailure");
            }

            /// <summary>
            /// The tag is appended to the nested type's full name. For example,
            /// "RegistrationFailure" gives
            /// "NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic.ProductUcpRegistrationSubLogic+HybridActivationUcpChatCustomization.RegistrationFailure".
            /// </summary>
            private void SendStatistics(string tag) => _uiStatistics.SendPageNavigationEvent(null, GetType().FullName + "." + tag);
        }
    }
}
