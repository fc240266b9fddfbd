/*
 * Validates and runs aliases for a purchase scenario and item, with optional parameters.
 * TryExecuteAlias returns a UrlNavigationResult, while ExecuteAlias returns nothing.
 */
using System.Collections.Generic;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.UI.Common.Ipm
{
    public interface IAliasExecuter
    {
        bool IsAliasValid(string alias);
        void ExecuteAlias(string alias, string item, PurchaseScenario scenario, IDictionary<string, object> parameters = null);
        UrlNavigationResult TryExecuteAlias(string alias, string item, PurchaseScenario scenario, IDictionary<string, object> parameters = null);
    }
}
