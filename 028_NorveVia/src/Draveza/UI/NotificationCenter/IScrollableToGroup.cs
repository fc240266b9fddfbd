/*
 * Defines a view that scrolls to a given notification GroupId and returns a bool result.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter
{
	public interface IScrollableToGroup
	{
		bool ScrollToGroup(GroupId groupId);
	}
}
