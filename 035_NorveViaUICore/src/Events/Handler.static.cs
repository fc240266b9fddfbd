namespace NorveVia.UI.Core.Events;

/// <summary>
/// default event handler
/// </summary>
public static class Handler
{
    /// <summary>
    /// Shared no-op EventHandler, so events can be raised without a null check.
    /// </summary>
    public static readonly EventHandler Empty = (o, e) => { };
}
