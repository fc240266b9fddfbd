/*
 * Lists the two ways a message push can apply: Add or Replace.
 */
namespace NorveVia.Kis.UI.Chat.Common;

public enum MessagePushStrategy
{
	Add,
	Replace
}
