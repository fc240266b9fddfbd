using System;
using System.Threading;

namespace NorveVia.UI.Framework.Disposables
{
    public static class Disposable
    {
        /// <summary>
        /// A disposable that does nothing.
        /// </summary>
        public static IDisposable Empty { get; } = new ActionDisposable(null);

        /// <summary>
        /// A disposable that runs <paramref name="dispose"/> on its first Dispose only.
        /// </summary>
        public static IDisposable Create(Action dispose)
        {
            return new ActionDisposable(dispose ?? throw new ArgumentNullException(nameof(dispose)));
        }

        private sealed class ActionDisposable : IDisposable
        {
            private Action _dispose;

            public ActionDisposable(Action dispose)
            {
                _dispose = dispose;
            }

            public void Dispose()
            {
                Interlocked.Exchange(ref _dispose, null)?.Invoke();
            }
        }
    }
}
