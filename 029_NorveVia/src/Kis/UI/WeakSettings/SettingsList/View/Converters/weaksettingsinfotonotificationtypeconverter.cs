/*
 * Picks the notification panel style for a weak-setting item. The checks run in priority order: a
 * fixed setting shows Ok even when it is also important, an unfixed important one shows Warning,
 * and any other item shows Informational. Any value that is not a WeakSettingInfoViewModel yields
 * DependencyProperty.UnsetValue, which WPF treats as no value produced.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.View.Converters
{
    public sealed class WeakSettingsInfoToNotificationTypeConverter : ValueConverterMarkupExtension<WeakSettingsInfoToNotificationTypeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is WeakSettingInfoViewModel info)
            {
                if (info.IsFixed)
                    return NotificationPanelType.Ok;
                if (info.IsImportant)
                    return NotificationPanelType.Warning;
                return NotificationPanelType.Informational;
            }
            return DependencyProperty.UnsetValue;
        }
    }
}
