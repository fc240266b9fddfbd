/*
 * Turns a notification key into a localized name by first mapping it through the notification id
 * converter, then looking up the result as a resource in the "Reports_event_id" scope with an
 * empty prefix.
 */
using System.Globalization;
using NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

namespace NorveVia.Kis.UI.Settings.View.Interface;

/// <summary>
/// Конвертер с кодом ресурса, сформированным на основе идентификатора события <see cref="NotificationModel"/>.
/// </summary>
public sealed class NotificationNameConverter : ResourceConverterExtension
{
    /// <inheritdoc />
    protected override object Convert(object key)
    {
        // The raw key is never looked up directly; only the id converter's output is passed on as
        // the resource code.
        var transformKey = _notificationIdConverter.Convert(
            key,
            typeof(object),
            default!,
            CultureInfo.CurrentUICulture);

        return Converter.GetResource(transformKey);
    }

    private readonly LocFromEnumExtension Converter = new()
    {
        Scope = "Reports_event_id",
        Prefix = string.Empty,
    };

    private readonly NotificationIdConverter _notificationIdConverter = new();
}
