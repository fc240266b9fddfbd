/*
 * Produces a default name for a new firewall rule from a localized template filled with a numeric
 * index, using the first index above the current count whose name is not already taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;

public static class DefaultFirewallRuleNameGenerator
{
    public static string Generate(List<string> existingNames)
    {
        Guard.ArgumentIsNotNull(existingNames, nameof(existingNames));

        // The search starts just above the count. With three existing names it tries 4, then 5 and
        // onwards while the result matches an existing name, ignoring case under the invariant
        // culture. An empty list yields index 1.
        var ruleIndex = existingNames.Count;
        string ruleName;
        var comparer = StringComparer.InvariantCultureIgnoreCase;
        do
        {
            ruleIndex++;
            ruleName = LocalizedResourcesProvider.GetResourceStringWithParam(
                "NetworkNameTemplate", "FirewallSettings",
                "RuleIndex", ruleIndex.ToString());
        }
        while (existingNames.Contains(ruleName, comparer));

        return ruleName;
    }
}
