using System.Collections.Generic;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Ipm.Services;

/// <summary>
/// Handles no alias. Execution does nothing, validation is always false, and TryExecuteAlias always
/// reports AliasNotSupported.
/// </summary>
public sealed class AliasExecuter : IAliasExecuter
{
    public void ExecuteAlias(string alias, string item, PurchaseScenario scenario, IDictionary<string, object>? parameters = null)
    {
    }

    public bool IsAliasValid(string alias)
    {
        return false;
    }

    public UrlNavigationResult TryExecuteAlias(string alias, string item, PurchaseScenario scenario, IDictionary<string, object>? parameters = null)
    {
        return UrlNavigationResult.AliasNotSupported;
    }
}
