/*
 * Gathers several notification view models under one summary entry with the fixed id "Summary",
 * Warning severity and no commands.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Framework.Guards;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    public sealed class SummaryNotificationViewModel : BaseNotificationViewModel
    {
        public SummaryNotificationViewModel(IEnumerable<BaseNotificationViewModel> notifications)
            : base("Summary", NotificationSeverity.Warning, NotificationCommands.Empty)
        {
            Guard.ArgumentIsNotNull(notifications, null, nameof(notifications));

            // The sequence is copied into a new ObservableCollection, so later changes to the
            // source do not appear here, while items added or removed here raise change
            // notifications for bound views.
            Notifications = new ObservableCollection<BaseNotificationViewModel>(notifications);
        }

        public ObservableCollection<BaseNotificationViewModel> Notifications { get; private set; }
    }
}
