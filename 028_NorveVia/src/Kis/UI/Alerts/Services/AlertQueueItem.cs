namespace NorveVia.Kis.UI.Alerts.Services;

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;

/// <summary>
/// An alert waiting in the alert queue: its context, the action that shows it and, for a cancelable
/// alert, the native id. Cancelling sets the context's result, so a waiting item never opens its window.
/// </summary>
/// <typeparam name="TParam">Type of Alert data structure.</typeparam>
public sealed class AlertQueueItem<TParam> : IAlertQueueItem<TParam>
    where TParam : PragueStruct
{
    private readonly ParameterizedAlertContext<TParam> _context;
    private readonly Action<ParameterizedAlertContext<TParam>> _showAlert;

    public AlertQueueItem(ParameterizedAlertContext<TParam> context, Action<ParameterizedAlertContext<TParam>> showAlert)
        : this(null, context, showAlert)
    {
    }

    public AlertQueueItem(uint? id, ParameterizedAlertContext<TParam> context, Action<ParameterizedAlertContext<TParam>> showAlert)
    {
        Id = id;
        _context = Guard.EnsureArgumentIsNotNull(context);
        _showAlert = Guard.EnsureArgumentIsNotNull(showAlert);
    }

    /// <inheritdoc />
    public uint? Id { get; }

    /// <inheritdoc />
    public TParam AlertAskObject => _context.RequestParameter;

    /// <summary>
    /// Whether the item's turn came and its show action ran.
    /// </summary>
    public bool IsShown { get; private set; }

    /// <inheritdoc />
    public bool TryCancel() => _context.TrySetRequestResult(RequestResult.Cancelled);

    /// <summary>
    /// Shows the alert (its show action skips an item already resolved) and waits for its result.
    /// </summary>
    public RequestResult WaitResult()
    {
        IsShown = true;
        _showAlert(_context);
        return _context.RequestResult;
    }
}
