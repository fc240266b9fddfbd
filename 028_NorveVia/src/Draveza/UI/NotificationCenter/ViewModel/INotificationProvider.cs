/*
 * Maps a native Notification to a view model wrapped in Option, which stays empty when no model is
 * made.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public interface INotificationProvider
	{
		Option<NotificationViewModel> TryCreateViewModel(Notification notification);
	}
}
