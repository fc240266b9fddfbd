using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Platform.UI.NotificationCenter.Service
{
    /// <summary>
    /// Reads what kind of action a notification command carries.
    /// </summary>
    public static class ActionIdExtensions
    {
        /// <summary>
        /// The ignore actions are the members named Ignore...; their DoNotIgnore... mirrors undo an
        /// ignore and are not ignore actions themselves.
        /// </summary>
        public static bool IsIgnoreAction(this ActionId action) =>
            action.ToString().StartsWith("Ignore", StringComparison.Ordinal);
    }
}
