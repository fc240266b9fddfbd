/*
 * Multicasts values of type T to its observers. It starts the underlying source when the first
 * observer arrives, and stops it when the last observer leaves or when the source errors or
 * completes. Subclasses supply StartObservable, StopObservable and GetCurrentValue, and push data
 * through OnNext, OnError and OnCompleted. Every start, stop and notification is handed to an
 * ActionQueue on the dispatcher executor rather than run by the caller. _subscribers is both the
 * observer list and the lock that guards it.
 */
using System.Collections.Concurrent;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Tracing;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Utility;
using NorveVia.UI.Framework.Extensions.Shared;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Observable;

public abstract class ObservableBase<T> : IObservable<T>
{
    public IDisposable Subscribe(IObserver<T> observer)
    {
        Guard.ArgumentIsNotNull(observer);

        lock (_subscribers)
        {
            // An observer already in the list gets Disposable.Empty and no second current-value
            // push; List.Contains uses the observer's own Equals.
            if (_subscribers.Contains(observer))
            {
                return Disposable.Empty;
            }

            _subscribers.Add(observer);

            if (_subscribers.Count == 1)
                _actionQueue.Enqueue(StartObservable);

            // GetCurrentValue is called when the queued action runs, not during Subscribe, and its
            // value goes only to this new observer.
            _actionQueue.Enqueue(() => observer.OnNext(GetCurrentValue()));
        }

        return Disposable.Create(() => Unsubscribe(observer));
    }

    protected abstract void StartObservable();
    protected abstract void StopObservable();
    protected abstract T GetCurrentValue();

    protected void OnNext(T value)
    {
        _actionQueue.Enqueue(() =>
        {
            // GetSubscribers returns a copy taken under the lock, so callbacks can subscribe or
            // unsubscribe without changing the list being iterated.
            foreach (var observer in GetSubscribers())
            {
                observer.OnNext(value);
            }
        });
    }

    protected void OnError(Exception ex)
    {
        _actionQueue.Enqueue(() =>
        {
            StopObservable();
            // Clearing the list means a later Subscribe counts as the first one again and queues
            // StartObservable anew.
            foreach (var observer in GetAndClearSubscribers())
            {
                observer.OnError(ex);
            }
        });
    }

    protected void OnCompleted()
    {
        _actionQueue.Enqueue(() =>
        {
            StopObservable();
            foreach (var observer in GetAndClearSubscribers())
            {
                observer.OnCompleted();
            }
        });
    }
        
    private IEnumerable<IObserver<T>> GetSubscribers()
    {
        lock (_subscribers)
        {
            return _subscribers.ToArray();
        }
    }

    private IEnumerable<IObserver<T>> GetAndClearSubscribers()
    {
        lock (_subscribers)
        {
            var copy = _subscribers.ToArray();
            _subscribers.Clear();
            return copy;
        }
    }

    private void Unsubscribe(IObserver<T> observer)
    {
        lock (_subscribers)
        {
            _subscribers.Remove(observer);

            if (_subscribers.Count == 0)
                _actionQueue.Enqueue(StopObservable);
        }
    }

    private readonly List<IObserver<T>> _subscribers = new();
    private readonly ActionQueue _actionQueue = new(Executers.DispatcherExecutor);
}
