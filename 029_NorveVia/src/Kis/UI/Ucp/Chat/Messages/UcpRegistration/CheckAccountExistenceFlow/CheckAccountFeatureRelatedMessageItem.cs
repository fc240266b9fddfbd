/*
 * Adds a FeatureId to the account-check chat message. Every other constructor argument goes
 * unchanged to CheckAccountMessageItem, so this type behaves the same as its base and only carries
 * the extra feature value for code that reads it.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.CheckAccountExistenceFlow
{
    using System.Collections.Generic;
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.UI.Core.Services.SingleSignOn;
    using NorveVia.Platform.UI.Shell.Services;
    using ISsoOptionsAvailabilityProvider = NorveVia.Platform.NativeInterop.Eka.Bl.ISsoOptionsAvailabilityProvider;

    public sealed class CheckAccountFeatureRelatedMessageItem : CheckAccountMessageItem
    {
        public CheckAccountFeatureRelatedMessageItem(FeatureId feature, UcpRegistrationContext context,
            UcpRegistrationScenario scenario, IReadOnlyList<SupportedCommand> commands,
            IStartAuthorizationHandler startAuthorizationHandler, FeatureFlagsProvider featureFlagsProvider,
            ISsoOptionsProvider ssoOptionsProvider, ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider,
            EmailViewModel emailViewModel)
            : base(context, scenario, commands, startAuthorizationHandler, featureFlagsProvider, ssoOptionsProvider,
                ssoOptionsAvailabilityProvider, emailViewModel)
        {
            Feature = feature;
        }

        /// <summary>
        /// Set once in the constructor and read-only afterwards; nothing in this class reads it.
        /// </summary>
        public FeatureId Feature { get; }
    }
}
