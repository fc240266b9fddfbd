/*
 * A distinct view-model type with no members of its own. Its constructor forwards id, severity,
 * commands and optional customized data unchanged to CustomizableNotificationViewModel.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class SwitchedKsnSegmentNotificationViewModel : CustomizableNotificationViewModel
    {
        public SwitchedKsnSegmentNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<Service.NotificationCommand> commands, Option<CustomizedNotificationData> customizedData) 
            : base(id, severity, commands, customizedData)
        {
        }
    }
}
