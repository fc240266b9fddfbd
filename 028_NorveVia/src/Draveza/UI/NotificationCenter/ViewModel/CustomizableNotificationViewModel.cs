/*
 * Two notification view models built on ProblemNotificationViewModel carry customized notification
 * data alongside the id, severity and commands handled by the base.
 * CustomizableNotificationViewModel simply holds an optional customization.
 * CustomizedPromoNotificationViewModel requires one and exposes its title, subtitle, button name,
 * display settings and priority as read-only properties, plus an icon loaded at construction.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.MVVM.Binding;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;

using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
#nullable enable
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

[SuppressMessage(category: "Simplification", "CSLOL006 : Add instance modifiers", Justification = "Nullable context")]
public class CustomizableNotificationViewModel : ProblemNotificationViewModel
{
    public CustomizableNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, Option<CustomizedNotificationData> customizedNotificationData)
        : base(id, severity, commands)
    {
        // Only the Option wrapper itself is checked, so an empty Option, meaning no customization,
        // is accepted.
        CustomizedNotificationData = Guard.EnsureArgumentIsNotNull(customizedNotificationData);
    }

    public Option<CustomizedNotificationData> CustomizedNotificationData { get; }
}

public sealed class CustomizedPromoNotificationViewModel : ProblemNotificationViewModel
{
    public CustomizedPromoNotificationViewModel(CustomizedNotificationData customizedNotificationData, NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands)
        : base(id, severity, commands)
    {
        _customizedNotificationData = Guard.EnsureArgumentIsNotNull(customizedNotificationData);

        // The icon is resolved once here, while the other properties read through to the stored
        // data on every access.
        NotificationIcon = NorveVia.UI.Core.Services.ImageProvider.GetImage(_customizedNotificationData.IconUri);
    }

    public string       Title           => _customizedNotificationData.Title;
    public string       Desciption      => _customizedNotificationData.Subtitle;
    /// <summary>
    /// A button label is exposed only when PromoPage is empty: with no PromoPage and ButtonName
    /// "Open" this yields "Open", and with a PromoPage set it yields null.
    /// </summary>
    public string?      PromoActionName => _customizedNotificationData.PromoPage.HasValue ? null : _customizedNotificationData.ButtonName;
    public ImageSource  NotificationIcon  { get; }
    public CustomizeDisplaySettings DisplaySettings => _customizedNotificationData.DisplaySettings;
    public uint         Priority        { get => _customizedNotificationData.Priority; }
    internal CustomizedNotificationData GetCustomizationContent() => _customizedNotificationData;

    readonly CustomizedNotificationData _customizedNotificationData;

    public override string ToString() => $"[{GetType().Name} - '{Title}', Id:{_customizedNotificationData.ContentId}]";
}
