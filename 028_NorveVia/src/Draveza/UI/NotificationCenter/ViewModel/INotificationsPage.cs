/*
 * A page that exposes its notification view models as an observable collection, plus a separate
 * NotificationsUpdated event.
 */
using System;
using System.Collections.ObjectModel;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public interface INotificationsPage
	{
		ObservableCollection<NotificationViewModel> Notifications { get; }

		event Action NotificationsUpdated;
	}
}
