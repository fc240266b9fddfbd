namespace NorveVia.Kis.UI.Alerts.Services;

using NorveVia.Platform.NativeInterop.Details;

/// <summary>
/// Represents alert that was receieved from notififcations queue.
/// </summary>
/// <typeparam name="TParam">Type of Alert data structure.</typeparam>
public interface IAlertQueueItem<out TParam>
    where TParam : PragueStruct
{
    /// <summary>
    /// Gets alert unique identifier.
    /// </summary>
    uint? Id { get; }

    /// <summary>
    /// Gets Alert data structure.
    /// </summary>
    TParam AlertAskObject { get; }

    /// <summary>
    /// Tries to cancel alert.
    /// </summary>
    bool TryCancel();
}
