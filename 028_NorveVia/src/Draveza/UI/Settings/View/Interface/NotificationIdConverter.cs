using System;
using System.Globalization;
using System.Windows.Data;
using NorveVia.Platform.NativeInterop.Notifications;

namespace NorveVia.Kis.UI.Settings.View.Interface;

/// <summary>
/// Turns a notification identifier (<see cref="Kis.UI.Settings.ViewModel.Interface.Notifications.EventNotificationViewModel.NotificationId"/>)
/// into the key the event identifier resources and the statistics use: the name of its
/// <see cref="KisNotifications"/> member, as the reports localize their event ids.
/// </summary>
public sealed class NotificationIdConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value switch
        {
            uint id => ((KisNotifications)id).ToString(),
            KisNotifications notification => notification.ToString(),
            _ => string.Empty
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
