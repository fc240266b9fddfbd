/*
 * A separate view-model type that adds nothing of its own. All four constructor arguments go
 * unchanged to CustomizableNotificationViewModel, which supplies every behaviour.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class TryTrialNotificationViewModel : CustomizableNotificationViewModel
    {
        public TryTrialNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<Service.NotificationCommand> commands, Option<CustomizedNotificationData> customizationData)
            : base(id, severity, commands, customizationData)
        {
        } 
    }
}
