namespace NorveVia.UI.Core.Events;

/// <summary>
/// Represents the method that will handle an event that has event data.
/// </summary>
/// <typeparam name="T">event data</typeparam>
/// <param name="sender">The source of the event.</param>
/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
public delegate void DataEventHandler<T>(object sender, DataEventArgs<T> e);

/// <summary>
/// default event handler to avoid extra allocations
/// </summary>
public static class DataHandler<T>
{
    /// <summary>
    /// Shared no-op handler. Initializing an event with it lets the event be raised without a null
    /// check.
    /// </summary>
    public static readonly DataEventHandler<T> Empty = (o, e) => { };
}
