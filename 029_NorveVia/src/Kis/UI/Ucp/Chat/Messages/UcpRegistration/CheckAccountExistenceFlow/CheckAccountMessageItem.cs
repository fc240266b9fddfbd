/*
 * Defines the message item for the account-existence check, which adds no members of its own. Its
 * constructor only forwards its arguments to StartAuthenticationMessageItem, moving scenario and
 * commands ahead of context to match the base constructor's parameter order.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.CheckAccountExistenceFlow
{
    using System.Collections.Generic;
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.UI.Core.Services.SingleSignOn;
    using ISsoOptionsAvailabilityProvider = NorveVia.Platform.NativeInterop.Eka.Bl.ISsoOptionsAvailabilityProvider;

    /// <summary>
    /// Left unsealed because CheckAccountFeatureRelatedMessageItem derives from it to attach a
    /// feature id.
    /// </summary>
    public class CheckAccountMessageItem : StartAuthenticationMessageItem
    {
        public CheckAccountMessageItem(UcpRegistrationContext context, UcpRegistrationScenario scenario, IReadOnlyList<SupportedCommand> commands,
            IStartAuthorizationHandler startAuthorizationHandler, FeatureFlagsProvider featureFlagsProvider, ISsoOptionsProvider ssoOptionsProvider, ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider, EmailViewModel emailViewModel)
            : base(scenario, commands, context, startAuthorizationHandler, featureFlagsProvider, ssoOptionsProvider, ssoOptionsAvailabilityProvider, emailViewModel)
        {
        }
    }
}
