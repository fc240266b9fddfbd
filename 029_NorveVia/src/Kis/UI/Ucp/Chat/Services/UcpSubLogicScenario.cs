namespace NorveVia.Kis.UI.Ucp.Chat.Services;

/// <summary>
/// Where a UCP connection sub-logic runs: the product's own connection chat or the licence
/// activation wizard.
/// </summary>
public enum UcpSubLogicScenario
{
    ProductConnection,
    HybridActivation
}
