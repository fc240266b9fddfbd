/*
 * Implements IAliasExecuter so that no alias is ever recognised. IsAliasValid always returns
 * false, TryExecuteAlias always returns UrlNavigationResult.NoAlias, and ExecuteAlias ignores all
 * its arguments and does nothing.
 */
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using System.Collections.Generic;

namespace NorveVia.Kart.UI.Ipm.Services
{
    public sealed class AliasExecuter : IAliasExecuter
    {
        public bool IsAliasValid(string alias)
        {
            return false;
        }

        public UrlNavigationResult TryExecuteAlias(string alias
            , string item, PurchaseScenario scenario, IDictionary<string, object> parameters = null)
        {
            return UrlNavigationResult.NoAlias;
        }

        public void ExecuteAlias(string alias, string item, PurchaseScenario scenario
            , IDictionary<string, object> parameters = null)
        {
        }
    }
}
