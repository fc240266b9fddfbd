/*
 * View model for a task-disabled notification. It forwards the id, severity, commands and optional
 * customization data to the customizable base, and records the affected protection component.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class TaskDisabledNotificationViewModel : CustomizableNotificationViewModel
    {
        public TaskDisabledNotificationViewModel(ProtectionComponentId component,
                                                 NotificationId notificationId, NotificationSeverity severity,
                                                 IList<NotificationCommand> mainCommands,
                                                 Option<CustomizedNotificationData> customizationData)
            : base(notificationId, severity, mainCommands, customizationData)
        {
            // The component is the only argument this class validates itself, and it must be a
            // valid enum value.
            Guard.ArgumentIsValidEnum(component, null, nameof(component));
            Component = component;
        }
        
        public ProtectionComponentId Component { get; init; }
    }
}
