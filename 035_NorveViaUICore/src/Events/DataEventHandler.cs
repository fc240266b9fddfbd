namespace NorveVia.UI.Core.Events;

/// <summary>
/// Represents the method that handles an event specialized by some type.
/// </summary>
/// <typeparam name="T">The data type of the event handler</typeparam>
/// <param name="sender">The source of the event</param>
/// <param name="eventArgs">The event arguments</param>
public delegate void DataEventHandler<T>(object sender, DataEventArgs<T> eventArgs);
