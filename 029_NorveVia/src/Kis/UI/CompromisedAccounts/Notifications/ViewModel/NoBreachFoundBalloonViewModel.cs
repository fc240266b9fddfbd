using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel
{
    /// <summary>
    ///     The view model of the email breach balloon for a check that found the email addresses in no data breach. The launcher hands the
    ///     notification under the parameter name "notification"; no file gives the balloon's content.
    /// </summary>
    public sealed class NoBreachFoundBalloonViewModel : BalloonViewModelBase
    {
        public NoBreachFoundBalloonViewModel(NoBreachesDetectedNotification notification)
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));
        }
    }
}
