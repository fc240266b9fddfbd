/*
 * Carries a chat receipt for the start of account sign-in, plus the feature being promoted at that
 * sign-in. Each constructor argument except the feature is passed unchanged to
 * StartAccountAuthorizationMessageItem, which passes them all on to
 * StartAuthenticationMessageItem. The feature is kept in a read-only property, so code that
 * handles this item can tell which feature started the sign-in.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration {
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Services.SingleSignOn;
    using System.Collections.Generic;

    /// <summary>
    ///     Квитанция о начале процесса входа с данными о феатуре
    /// </summary>
    public sealed class StartAccountAuthorizationFeatureReleatedMessageItem : StartAccountAuthorizationMessageItem {
        /// <summary> Конструктор </summary>
        public StartAccountAuthorizationFeatureReleatedMessageItem(
            FeatureId feature,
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
            // The base constructor finishes before this assignment, so any base code run during
            // construction sees Feature at its default value. The property has no setter, so this
            // is the only place it is set.
            Feature = feature;
        }

        /// <summary> Фича, продвигаемая при входе </summary>
        public FeatureId Feature { get; }
    }
}
