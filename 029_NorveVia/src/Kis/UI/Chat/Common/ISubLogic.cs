/*
 * Extends the help contract with Start, which takes a chat, and Stop.
 */
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.Chat.Common
{
	[Aspect(Scope.Global), Reuse(ReuseScope.None)]
	public interface ISubLogic : IHelp
	{
		void Start(IChat chat);
		void Stop();
	}
}
