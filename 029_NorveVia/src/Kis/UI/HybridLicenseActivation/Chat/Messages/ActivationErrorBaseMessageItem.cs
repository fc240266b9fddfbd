/*
 * Base for chat messages that report a license activation error. Each derived class supplies the
 * Error value. The constructor builds two link commands: one opens a help page keyed by that error
 * and the concrete type's name, the other opens the free-product download page. The class also
 * writes the error's numeric code and name into the UI statistics events for when the message is
 * shown and when it is clicked. Cancelling asks for confirmation only in the LicenseWasRemoved
 * scenario.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Contexts;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Validation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Validation.Url;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    public abstract class ActivationErrorBaseMessageItem<THandler> :
        ErrorBaseMessageItem<THandler>,
        IUiEventModifierForShown,
        IUiEventModifierForClick
        where THandler : class, IHybridActivationHandler
    {
        /// <summary>
        /// Derived classes set this after the base constructor has run. That works because this
        /// base reads Error only inside command lambdas and event modifiers, which run later.
        /// </summary>
        public abstract ActivationError Error { get; }
        private readonly ProductEnvironment _environment;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        protected ActivationErrorBaseMessageItem(
            THandler handler,
            IWizardViewModel wizardViewModel,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            ViewNavigator viewNavigator,
            ProductUrlProvider urlProvider,
            ProductEnvironment environment,
            OpenUrlService openUrlService,
            UcpService ucpService,
            ValidatorsFactory validatorsFactory)
            : base(handler, wizardViewModel, activeLicenseStateProvider, viewNavigator, ucpService)
        {
            Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
            _environment = Guard.EnsureArgumentIsNotNull(environment, nameof(environment));

            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory)).Url();

            // Error and GetType().Name are read when the command executes, not when it is built,
            // so the link uses the derived type's name and the error value it has assigned.
            OpenHelpLink =
                new NavigateExternalCommand(() => openUrlService.OpenUrl(urlProvider.ActivationErrorLink(Error, GetType().Name),
                    EmptyPurchaseScenario.Instance));
            DownloadFreeAntivirus = new NavigateExternalCommand(() => openUrlService.OpenUrl(urlProvider.DownloadFreeProductLink("LicenseActivation"),
                EmptyPurchaseScenario.Instance));
        }

        public ICommand OpenHelpLink { get; }
        public ICommand DownloadFreeAntivirus { get; }
        public ICommand OpenLicenseManagerCommand { get; }

        /// <summary>
        /// Only the LicenseWasRemoved scenario asks before cancelling; every other scenario falls
        /// through to false.
        /// </summary>
        public override bool ShouldConfirmCancel => ActivationScenario == ActivationScenarioType.LicenseWasRemoved;

        /// <summary>
        /// Only the empty-code and wrong-format errors count as not being a code activation
        /// failure. For example, ActivationCodeIsEmpty gives false, and any other error gives true.
        /// </summary>
        public bool IsCodeActivationFailure => Error is not (ActivationError.ActivationCodeWrongFormat or ActivationError.ActivationCodeIsEmpty);

        /// <summary>
        /// The shown event and the click event record the same pair, the enum's integer value and
        /// its name, so both events for one message carry matching error data.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => builder.SetData(new ShowChatErrorData
        {
            ErrorCode = (int)Error,
            ErrorName = Error.ToString()
        });

        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder) => builder.SetData(new ClickChatErrorData
        {
            ErrorCode = (int)Error,
            ErrorName = Error.ToString()
        });
    }
}
