namespace NorveVia.Kis.UI.NetworkMonitor.Service
{
    using System;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// This class helps to prevent too fast update of MonitoringService functions.
    /// </summary>
    /// <typeparam name="T">Return value type</typeparam>
    [Obsolete("Use DeferredActionFactory class")]
    public class ThrottledFunc<T>
    {
        private T _funcResult;
        private readonly Func<T> _func;        
        private readonly TimeSpan _minUpdateInterval;
        private DateTime _lastUpdateTime;
        
        /// <summary>
        /// Factory method of a new instance of a <see cref="ThrottledFunc{TResult}"/> class
        /// </summary>
        /// <param name="func">Function to invoke</param>
        /// <param name="minUpdateInterval">Interval to throttle function</param>
        /// <returns>A new instance of a <see cref="ThrottledFunc{TResult}"/> class</returns>
        public static ThrottledFunc<T> ThrottleFunc(Func<T> func, TimeSpan minUpdateInterval)
        {
            Guard.ArgumentIsNotNull(func);
            Guard.Argument(minUpdateInterval.TotalMilliseconds > 0, nameof(minUpdateInterval), "minUpdateInterval.TotalMilliseconds > 0");

            return new ThrottledFunc<T>(func, minUpdateInterval);
        }

        /// <summary>
        /// Execute throttled function
        /// </summary>
        /// <returns>Function result</returns>
        public T Execute()
        {
            // The timestamp starts at default DateTime, so the first call always runs the
            // function. The comparison is strict: with a 500 ms interval and a run at 0 ms, calls
            // at 300 ms and 500 ms return the cached value, and a call at 600 ms runs it again.
            if (DateTime.Now - this._lastUpdateTime > this._minUpdateInterval)
            {
                this._funcResult = this._func();
                // The timestamp is taken after the function returns, so the interval counts from
                // completion. If the function throws, neither field changes and the next call
                // retries.
                this._lastUpdateTime = DateTime.Now;
            }
            
            return this._funcResult;
        }

        private ThrottledFunc(Func<T> func, TimeSpan minUpdateInterval)
        {
            this._func = func;
            this._minUpdateInterval = minUpdateInterval;
        }

        /// <summary>
        /// Function to clear internal cache with function result
        /// </summary>
        public void ClearCache()
        {
            // Resetting to default DateTime makes the next Execute run the function again whatever
            // the interval.
            this._lastUpdateTime = new DateTime();
            this._funcResult = default(T);
        }
    }
}
