/*
 * Groups several notification view models under one summary as an observable collection.
 */
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class SummaryNotificationViewModel : NotificationViewModel
    {
        public ObservableCollection<NotificationViewModel> Notifications { get; private set; }

        public SummaryNotificationViewModel(IEnumerable<NotificationViewModel> infos)
        {
            Guard.ArgumentIsNotNull(infos);
            // An empty sequence is rejected; a summary needs at least one notification.
            Guard.Argument(infos.Any());

            // Copies the items into a new collection, so later changes to the source sequence are
            // not reflected.
            Notifications = [.. infos];
        }
    }
}
