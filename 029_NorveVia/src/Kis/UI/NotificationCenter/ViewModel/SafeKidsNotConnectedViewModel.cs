/*
 * Gives this notification its own view-model type without adding state or behaviour. Id, severity,
 * commands and optional customization data pass unchanged to CustomizableNotificationViewModel.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.Parental;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class SafeKidsNotConnectedViewModel : CustomizableNotificationViewModel
    {
        public SafeKidsNotConnectedViewModel(NotificationId id, NotificationSeverity severity, IList<Service.NotificationCommand> commands, Option<CustomizedNotificationData> customizationData)
            : base(id, severity, commands, customizationData)
        {
        }
    }
}
