/*
 * Wraps the result code of a failed settings apply in routed event args that are always tied to
 * the SettingApplyFailed routed event.
 */
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Settings.SettingsApplier
{
    public class SettingApplyFailedEventArgs : RoutedEventArgs
    {
        public SettingApplyFailedEventArgs(ResultCode errorCode) : base(SettingsApplyEvents.SettingApplyFailedEvent)
        {
            this.ErrorCode = errorCode;
        }

        public ResultCode ErrorCode { get; }
    }
}
