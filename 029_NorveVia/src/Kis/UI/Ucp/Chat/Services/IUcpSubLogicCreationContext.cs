namespace NorveVia.Kis.UI.Ucp.Chat.Services;

/// <summary>
/// What the UCP connection sub-logic factory is given to choose and build a sub-logic; each
/// context type names its scenario.
/// </summary>
public interface IUcpSubLogicCreationContext
{
    UcpSubLogicScenario Scenario { get; }
}
