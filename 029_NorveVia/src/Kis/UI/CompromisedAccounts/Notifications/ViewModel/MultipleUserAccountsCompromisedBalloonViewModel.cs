using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel
{
    /// <summary>
    ///     The view model of the email breach balloon for leaks of several email addresses. The launcher hands the
    ///     notification under the parameter name "notification"; no file gives the balloon's content.
    /// </summary>
    public sealed class MultipleUserAccountsCompromisedBalloonViewModel : BalloonViewModelBase
    {
        public MultipleUserAccountsCompromisedBalloonViewModel(MultipleUserAccountsCompromisedNotification notification)
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));
        }
    }
}
