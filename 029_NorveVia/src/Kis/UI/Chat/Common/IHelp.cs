/*
 * Read-only contract that supplies one help topic identifier string.
 */
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.Chat.Common
{
	[Aspect(Scope.Global), Reuse(ReuseScope.None)]
	public interface IHelp
	{
		string HelpTopicId { get; }
	}
}
