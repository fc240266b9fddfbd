/*
 * Registers the SettingApplyFailed routed event once, in the static constructor, with the Tunnel
 * routing strategy and the matching handler and args types.
 */
using System.Windows;
using NorveVia.Kis.UI.Settings.SettingsApplier;

namespace NorveVia.Kis.UI.Settings.SettingsApplier
{
    public class SettingsApplyEvents
    {
        public static readonly RoutedEvent SettingApplyFailedEvent;

        static SettingsApplyEvents()
        {
            SettingApplyFailedEvent = EventManager.RegisterRoutedEvent("SettingApplyFailed", RoutingStrategy.Tunnel, typeof(SettingApplyFailedEventHandler), typeof(SettingApplyFailedEventArgs));
        }
    }
}
