/*
 * How many actions a notification offers: none, only a main one, or a main one plus sub-actions.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	public enum NotificationActionsState
	{
		NoActions,
		OnlyMainAction,
		MainActionAndSubActions
	}
}
