using NorveVia.Kis.UI.Chat.Common;

namespace NorveVia.Kis.UI.Ucp.Chat.Services;

/// <summary>
/// Builds the UCP connection sub-logic that fits the creation context.
/// </summary>
public interface IUcpConnectionSubLogicFactory
{
    ISubLogic CreateSubLogic(IUcpSubLogicCreationContext context);
}
