using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel
{
    /// <summary>
    ///     The view model of the email breach balloon for a user email address found in the leak database (promo). The launcher hands the
    ///     notification under the parameter name "notification"; no file gives the balloon's content.
    /// </summary>
    public sealed class UserAccountCompromisedPromoBalloonViewModel : BalloonViewModelBase
    {
        public UserAccountCompromisedPromoBalloonViewModel(UserAccountCompromisedPromoNotification notification)
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));
        }
    }
}
