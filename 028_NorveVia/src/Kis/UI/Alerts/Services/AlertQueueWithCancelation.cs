namespace NorveVia.Kis.UI.Alerts.Services;

using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// The alerts the dispatcher has queued and not yet finished, so that they can be cancelled together
/// (when alerts get blocked, or the dispatcher cancels all of them).
/// </summary>
public sealed class AlertQueueWithCancelation
{
    private readonly object _sync = new();
    private readonly List<IQueuedAlert> _items = new();

    public void Enqueue<TParam>(AlertQueueItem<TParam> item)
        where TParam : PragueStruct
    {
        Guard.ArgumentIsNotNull(item);
        lock (_sync)
        {
            _items.Add(new QueuedAlert<TParam>(item));
        }
    }

    public void Remove<TParam>(AlertQueueItem<TParam> item)
        where TParam : PragueStruct
    {
        lock (_sync)
        {
            _items.RemoveAll(queued => queued.Holds(item));
        }
    }

    /// <summary>
    /// Cancels the queued alerts whose window has not opened yet; with <paramref name="includeShown"/>
    /// also the one on screen.
    /// </summary>
    public void CancelAllAlerts(bool includeShown)
    {
        List<IQueuedAlert> items;
        lock (_sync)
        {
            items = _items.ToList();
        }

        foreach (var item in items.Where(i => includeShown || !i.IsShown))
        {
            item.TryCancel();
        }
    }

    /// <summary>
    /// Cancels the alerts queued with the given native id (the service took that request back).
    /// </summary>
    public void CancelAlert(uint id)
    {
        List<IQueuedAlert> items;
        lock (_sync)
        {
            items = _items.Where(i => i.Id == id).ToList();
        }

        foreach (var item in items)
        {
            item.TryCancel();
        }
    }

    private interface IQueuedAlert
    {
        uint? Id { get; }

        bool IsShown { get; }

        bool TryCancel();

        bool Holds(object item);
    }

    private sealed class QueuedAlert<TParam> : IQueuedAlert
        where TParam : PragueStruct
    {
        private readonly AlertQueueItem<TParam> _item;

        public QueuedAlert(AlertQueueItem<TParam> item) => _item = item;

        public uint? Id => _item.Id;

        public bool IsShown => _item.IsShown;

        public bool TryCancel() => _item.TryCancel();

        public bool Holds(object item) => ReferenceEquals(_item, item);
    }
}
