using System;
using System.Globalization;
using NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Settings.View.Interface;

/// <summary>
/// Конвертер значения связанного свойства
/// в строку идентификации уведомления.
/// </summary>
public sealed class NotificationItemStatisticConverter : ValueConverterMarkupExtension<NotificationItemStatisticConverter>
{
    /// <summary>
    /// Выполняет конвертирование значения связанного свойства в строку идентификации уведомления.
    /// </summary>
    /// <param name="value">Значение связанного свойства.</param>
    /// <param name="targetType">Тип конвертируемого значения.</param>
    /// <param name="parameter">Дополнительный параметр.</param>
    /// <param name="culture">Культурная информация.</param>
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only severity groups and event notifications produce text; any other value, including
        // null, yields an empty string rather than null.
        switch (value)
        {
            case NotificationSeverityGroupViewModel group:
                return group.Severity.ToString();
            case EventNotificationViewModel eventNotification:
                // Delegates to the shared identifier converter so this text stays consistent with
                // the key used for notification display names.
                return _notificationIdConverter.Convert(eventNotification.NotificationId, targetType, parameter, culture);
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// One converter instance per extension, reused across calls instead of being created per
    /// conversion.
    /// </summary>
    private readonly NotificationIdConverter _notificationIdConverter = new();
}
