using System;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    /// <summary>
    /// Asks for the user's confirmation before a notification center command that needs it runs.
    /// </summary>
    public sealed class NotificationCenterConfirmationRequester
    {
        private readonly IPasswordAllowanceChecker _passwordAllowanceChecker;

        public NotificationCenterConfirmationRequester(IPasswordAllowanceChecker passwordAllowanceChecker)
        {
            _passwordAllowanceChecker = Guard.EnsureArgumentIsNotNull(passwordAllowanceChecker, nameof(passwordAllowanceChecker));
        }

        /// <summary>
        /// Runs the action on the UI thread once the parental-control password check allows it;
        /// a refused or cancelled check runs nothing.
        /// </summary>
        public void CheckParentalControlPassword(Action onAllowed)
        {
            Guard.ArgumentIsNotNull(onAllowed);

            _passwordAllowanceChecker.CheckActionAllowedAsync(SecureDesktopRequestReason.ParentalControl)
                .ContinueOnUi(allowed =>
                {
                    if (allowed)
                    {
                        onAllowed();
                    }
                });
        }
    }
}
