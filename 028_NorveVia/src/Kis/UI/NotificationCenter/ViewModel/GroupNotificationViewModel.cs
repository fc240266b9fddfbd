using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    /// <summary>
    /// Header row of a notification group; the notification center scrolls to it by its group.
    /// </summary>
    public class GroupNotificationViewModel : NotificationViewModel
    {
        public GroupNotificationViewModel(GroupId group, NotificationSeverity severity, ProductType productType)
        {
            Group = group;
            Severity = severity;
            ProductType = productType;
        }

        public GroupId Group { get; }

        public ProductType ProductType { get; }
    }
}
