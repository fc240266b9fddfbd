namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration {
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.UI.Core.Services.SingleSignOn;
    using System.Collections.Generic;

    /// <summary>
    ///     Квитанция о начале процесса входа
    /// </summary>
    public class StartAccountAuthorizationMessageItem : StartAuthenticationMessageItem {
        /// <summary> Конструктор </summary>
        public StartAccountAuthorizationMessageItem(
            UcpRegistrationScenario scenario,
            IReadOnlyList<SupportedCommand> commands,
            AccountAuthorizationSessionUcpConnectionContext ucpConnectionContext,
            IStartAuthorizationHandler startAuthorizationHandler,
            FeatureFlagsProvider featureFlagsProvider,
            ISsoOptionsProvider ssoOptionsProvider,
            ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider,
            EmailViewModel emailViewModel) : base(scenario,
                                                  commands,
                                                  ucpConnectionContext,
                                                  startAuthorizationHandler,
                                                  featureFlagsProvider,
                                                  ssoOptionsProvider,
                                                  ssoOptionsAvailabilityProvider,
                                                  emailViewModel) {
        }
    }
}
