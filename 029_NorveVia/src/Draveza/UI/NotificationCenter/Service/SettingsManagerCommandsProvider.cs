/*
 * Maps notification action ids to deferred changes of product and exclusion settings through the
 * settings manager. Each supported id yields a lambda that applies one value when it is invoked.
 * Unsupported ids yield null, and none of the actions is a web browser action.
 */
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using System;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class SettingsManagerCommandsProvider : ICommandsProvider
    {
        private readonly ISettingsManager _settingsManager;

        public SettingsManagerCommandsProvider(
            ISettingsManager settingsManager)
        {
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
        }

        public Action GetAction(
            ActionId actionId,
            Notification notification,
            out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;
            switch (actionId)
            {
                case ActionId.TurnOnFullNotifications:
                    // Setting LimitNotificationsInChildSession to false is what turns full
                    // notifications on.
                    return () => _settingsManager.ProductSettings.Apply(settings => settings.LimitNotificationsInChildSession = false);
                case ActionId.TurnOnDeleteSuspicious:
                    return () => _settingsManager.ProductSettings.Apply(settings => settings.DeleteSuspicious = true);
                case ActionId.SetDefaultAddExclusionsWithoutConfirmation:
                    // Both exclusion cases set a flag under Threats to true: Other for the default
                    // case and Stalkerware for the stalkerware case.
                    return () => _settingsManager.ExclusionsSettings.Apply(s => s.Threats.Other.Value = true);
                case ActionId.SetStalkerwareAddExclusionsWithoutConfirmation:
                    return () => _settingsManager.ExclusionsSettings.Apply(s => s.Threats.Stalkerware.Value = true);
                default:
                    return null;
            }
        }
    }
}
