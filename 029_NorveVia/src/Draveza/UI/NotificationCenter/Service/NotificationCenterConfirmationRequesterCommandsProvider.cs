/*
 * Handles a single action id, TurnOffParentalControl, by returning a delegate. That delegate hands
 * the disable-for-all-accounts call to the confirmation requester as the callback of its password
 * check. Other ids give null, and the web-browser flag is always false.
 */
using System;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    /// <summary>
    /// Turns parental control off for every account (TurnOffParentalControl), once the parental-control password allows it.
    /// </summary>
    public class NotificationCenterConfirmationRequesterCommandsProvider : ICommandsProvider
    {
        public NotificationCenterConfirmationRequesterCommandsProvider(
            NotificationCenterConfirmationRequester notificationCenterConfirmationRequester,
            ProtectionStateController protectionStateController)
        {
            // Both dependencies are checked here, at construction, instead of when the delegate
            // runs.
            notificationCenterConfirmationRequester.ArgumentIsNotNull(nameof(notificationCenterConfirmationRequester));
            protectionStateController.ArgumentIsNotNull(nameof(protectionStateController));

            _notificationCenterConfirmationRequester = notificationCenterConfirmationRequester;
            _protectionStateController = protectionStateController;
        }

        public Action? GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;

            // Resolving the action has no side effect: the password check starts only when the
            // delegate is invoked, and whether DisableProtectionForAllAccounts then runs is left
            // to CheckParentalControlPassword.
            return actionId switch
            {
                ActionId.TurnOffParentalControl =>
                () => _notificationCenterConfirmationRequester.CheckParentalControlPassword(() =>
                    _protectionStateController.DisableProtectionForAllAccounts()),
                _ => null,
            };
        }

        private readonly NotificationCenterConfirmationRequester _notificationCenterConfirmationRequester;
        private readonly ProtectionStateController _protectionStateController;
    }
}
