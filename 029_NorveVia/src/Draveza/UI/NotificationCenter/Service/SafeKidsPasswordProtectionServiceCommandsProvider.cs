/*
 * Maps a notification action id to the SafeKids password protection service, so that choosing the
 * action protects application settings through that service.
 */
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.Services.SafeKidsPasswordProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class SafeKidsPasswordProtectionServiceCommandsProvider : ICommandsProvider
    {
        private readonly SafeKidsPasswordProtectionService _safeKidsPasswordProtectionService;

        public SafeKidsPasswordProtectionServiceCommandsProvider(
            SafeKidsPasswordProtectionService safeKidsPasswordProtectionService)
        {
            // The constructor rejects a null service up front, so GetAction never hands out a
            // delegate bound to a null target.
            Guard.ArgumentIsNotNull(safeKidsPasswordProtectionService);
            _safeKidsPasswordProtectionService = safeKidsPasswordProtectionService;
        }

        /// <summary>
        /// Only FixSafeKidsSettingsProtection is handled here. Any other id returns null, and isWebBrowserAction
        /// is always false.
        /// </summary>
        public Action GetAction(
            ActionId actionId,
            Notification notification,
            out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;
            switch (actionId)
            {
                case ActionId.FixSafeKidsSettingsProtection: // reading: DecreaseProblem, the SafeKids settings-protection problem
                    // The method group is returned without being called, so settings are protected
                    // only when the caller invokes the returned action. The notification argument
                    // is not used.
                    return _safeKidsPasswordProtectionService.ProtectApplicationSettings;
                default:
                    return null;
            }
        }
    }
}
