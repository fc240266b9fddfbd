namespace NorveVia.UI.Core.Events;

/// <summary>
/// default event handler to avoid extra allocations
/// </summary>
public static class Handler<T> where T: EventArgs
{
    /// <summary>
    /// One no-op instance exists per T, and it is reused instead of allocating a lambda each time.
    /// </summary>
    public static readonly EventHandler<T> Empty = (o, e) => { };
}
