/*
 * Hands out the IScrollableToGroup view used to scroll to notification groups.
 */
namespace NorveVia.Kis.UI.NotificationCenter
{
	public interface IScrollableViewProvider
	{
		IScrollableToGroup GetScrollableView();
	}
}
