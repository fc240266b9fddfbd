/*
 * Lets callers subscribe any IObservable<T> with plain delegates. The shorter overloads pass null
 * for the missing callbacks, and the full overload wraps them in a DelegateObserver that forwards
 * each notification.
 */
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Observable;

public static class ObservableExtensions
{
    public static IDisposable Subscribe<T>(this IObservable<T> observable, Action<T> onNext) => Subscribe(observable, onNext, null, null);

    public static IDisposable Subscribe<T>(this IObservable<T> observable, Action<T> onNext, Action onCompleted) => Subscribe(observable, onNext, onCompleted, null);

    public static IDisposable Subscribe<T>(this IObservable<T> observable, Action<T> onNext, Action onCompleted, Action<Exception> onError)
    {
        Guard.ArgumentIsNotNull(observable);
        // Only observable and onNext are checked; onCompleted and onError may be null, and the
        // observer then ignores those notifications.
        Guard.ArgumentIsNotNull(onNext);

        // Each call builds a new wrapper, so subscribing the same delegates twice hands the
        // observable two separate observer objects.
        var observer = new DelegateObserver<T>(onNext, onCompleted, onError);
        return observable.Subscribe(observer);
    }

    private class DelegateObserver<T> : IObserver<T>
    {
        public DelegateObserver(Action<T> onNext, Action onCompleted, Action<Exception> onError)
        {
            _onNext = onNext;
            _onCompleted = onCompleted;
            _onError = onError;
        }

        public void OnNext(T value)
        {
            _onNext(value);
        }

        public void OnCompleted()
        {
            _onCompleted?.Invoke();
        }

        public void OnError(Exception error)
        {
            _onError?.Invoke(error);
        }

        private readonly Action<T> _onNext;
        private readonly Action _onCompleted;
        private readonly Action<Exception> _onError;
    }
}
