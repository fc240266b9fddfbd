/*
 * Extension methods that call Activate or Deactivate on every item of a sequence of
 * IActivationAware objects, through the ForEach extension, in the order the sequence yields them.
 */
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Core.Extensions;

public static class ActivationAwareExtensions
{
    /// <summary>
    /// Activates each item
    /// </summary>
    public static void Activate(this IEnumerable<IActivationAware> activators) =>
        activators.ForEach(x => x.Activate());

    /// <summary>
    /// Deactivates each item
    /// </summary>
    public static void Deactivate(this IEnumerable<IActivationAware> activators) =>
        activators.ForEach(x => x.Deactivate());
}
