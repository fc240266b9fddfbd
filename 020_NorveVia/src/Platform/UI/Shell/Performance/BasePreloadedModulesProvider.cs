/*
 * Gathers module names into three lists: first-priority preload, second-priority preload and
 * prefetch. Each public getter joins a private base array with an overridable custom array, checks
 * the result for repeated names and returns it as a list. The base arrays are private and always
 * empty, so subclasses shape the result only through the custom overrides.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.Performance;

public abstract class BasePreloadedModulesProvider
{
    protected virtual string[] CustomModulesForPreloadInFirstPriority { get; } = [];

    protected virtual string[] CustomModulesForPreloadInSecondPriority { get; } = [];

    protected virtual string[] CustomPrefetchModules { get; } = [];

    private string[] BaseModulesForPreloadInFirstPriority { get; } = [];

    private string[] BaseModulesForPreloadInSecondPriority { get; } = [];

    public IEnumerable<string> GetModulesForPreloadInFirstPriority()
    {
        return EnsureUniqueModules(BaseModulesForPreloadInFirstPriority.Concat(CustomModulesForPreloadInFirstPriority));
    }

    public IEnumerable<string> GetModulesForPreloadInSecondPriority()
    {
        return EnsureUniqueModules(BaseModulesForPreloadInSecondPriority.Concat(CustomModulesForPreloadInSecondPriority));
    }

    public IEnumerable<string> GetPrefetchModules()
    {
        return EnsureUniqueModules(CustomPrefetchModules);
    }

    /// <summary>
    /// Duplicates are found only within one list, so the same name in both the first and second
    /// priority lists passes the check.
    /// </summary>
    private IEnumerable<string> EnsureUniqueModules(IEnumerable<string> modulesSource)
    {
        var result = modulesSource.ToList();
        var modules = result.ToList();
        // Each name is grouped, and all but the first of each group are kept; for
        // ["a","b","a","a"] this yields ["a","a"].
        var duplicatedModules = modules
            .GroupBy(m => m)
            .SelectMany(g => g.Skip(1))
            .ToList();

        // If the assertion lets execution continue, the full list is returned with any duplicates
        // still in it.
        Guard.Assert(!duplicatedModules.Any(),
            $"Duplicated modules: {duplicatedModules.Dump()}");

        return result;
    }
}
