/*
 * Three notification kinds; Normal is value 0 and so the default.
 */
namespace NorveVia.Kis.UI.Chat.ViewModel.Notifications
{
	public enum NotificationType
	{
		Normal,
		Completed,
		Error
	}
}
