/*
 * Adds AdditionalCommand to a customizable notification: the first drop-down command whose action
 * is not an ignore action, picked once when the object is built.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.NotificationCenter.Service;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ProtectionScoreConfiguredNotificationViewModel : CustomizableNotificationViewModel
    {
        public ProtectionScoreConfiguredNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, Option<CustomizedNotificationData> customizedData)
            : base(id, severity, commands, customizedData)
        {
            // The result is null when DropDownCommands is null, is empty, or holds only ignore
            // actions.
            AdditionalCommand = Actions.DropDownCommands?.FirstOrDefault(command => !command.Action.IsIgnoreAction()); 
        }

        public NotificationCommand AdditionalCommand { get; }
    }
}
