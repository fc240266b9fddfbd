/*
 * Which content the send-troubles view shows: the send step, the data list, or progress.
 */
namespace NorveVia.Ksde.UI.SendTroubles.ViewModel
{
	public enum ContentType
	{
		Send,
		DataList,
		Progress
	}
}
