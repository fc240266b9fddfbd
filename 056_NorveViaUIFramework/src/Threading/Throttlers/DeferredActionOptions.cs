using System;

namespace NorveVia.UI.Framework.Threading.Throttlers
{
    /// <summary>
    /// How a deferred action is made. Its callers ask for no option or the default ones, which are
    /// the same: the action is debounced as the overloads without options do.
    /// </summary>
    [Flags]
    public enum DeferredActionOptions
    {
        None = 0,
        Default = None
    }
}
