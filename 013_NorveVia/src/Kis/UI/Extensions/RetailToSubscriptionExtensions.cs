/*
 * Extension methods that read a copy of a RetailToSubscription's user profile or first-run wizard,
 * turning the Try pattern into a nullable result.
 */
namespace NorveVia.Kis.UI.Extensions
{
    using NorveVia.Platform.NativeInterop.Eka.Ipm;
    using NorveVia.UI.Framework.Guards;

    public static class RetailToSubscriptionExtensions
    {
        public static RetailToSubscriptionUserProfile GetUserProfile(this RetailToSubscription source)
        {
            Guard.ArgumentIsNotNull(source, nameof(source));
            // When the Try call returns false the caller gets null; when it returns true the out
            // value is cast to the concrete profile type.
            return source.TryGetUserProfileCopy(out var userProfile) ? (RetailToSubscriptionUserProfile) userProfile : null;
        }

        public static RetailToSubscriptionFirstRunWizard GetFirstRunWizard(this RetailToSubscription source)
        {
            Guard.ArgumentIsNotNull(source, nameof(source));
            return source.TryGetFirstRunWizardCopy(out var firstRunWizard) ? (RetailToSubscriptionFirstRunWizard) firstRunWizard : null;
        }
    }
}
