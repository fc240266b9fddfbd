using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Common.Threading
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Represents asynchronous lazy value
    /// </summary>
    /// <typeparam name="T">Lazy value type</typeparam>
    public sealed class AsyncLazy<T>
    {
        /// <summary>
        /// Inner Lazy value
        /// </summary>
        private readonly Lazy<T> _lazy;

        /// <summary>
        /// A default value that the lazy has if the value is not yet created
        /// </summary>
        private readonly T _defaultValue;

        /// <summary>
        /// Runs a value creating asynchronously
        /// </summary>
        private readonly TaskFactory _taskFactory;

        /// <summary>
        /// Cancellation token
        /// </summary>
        private readonly CancellationToken _cancellationToken;

        /// <summary>
        /// Access to the field is synchronized
        /// </summary>
        private long _isValueRequested;

        /// <summary>
        /// ctor: the value is created on the default task factory
        /// </summary>
        /// <param name="factory">A factory to create a lazy value</param>
        public AsyncLazy(Func<T> factory)
            : this(factory, Task.Factory)
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="factory">A factory to create a lazy value</param>
        /// <param name="taskFactory">Task factory to create a lazy value</param>
        /// <param name="defaultValue">Default value</param>
        public AsyncLazy(Func<T> factory, TaskFactory taskFactory, T defaultValue = default(T))
            : this(factory, x => { }, taskFactory, defaultValue)
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="factory">A factory to create a lazy value</param>
        /// <param name="valueChangedEventHandler">Creating a lazy value complete handler</param>
        /// <param name="taskFactory">A task factory used to create a new value</param>
        /// <param name="defaultValue">Default value</param>
        public AsyncLazy(Func<T> factory, Action<T> valueChangedEventHandler, TaskFactory taskFactory, T defaultValue = default(T))
            : this(factory, valueChangedEventHandler, taskFactory, default(CancellationToken), defaultValue)
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="factory">A factory to create a lazy value</param>
        /// <param name="valueChangedEventHandler">Creating a lazy value complete handler</param>
        /// <param name="taskFactory">A task factory used to create a new value</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="defaultValue">Default value</param>
        public AsyncLazy(Func<T> factory, Action<T> valueChangedEventHandler, TaskFactory taskFactory, CancellationToken cancellationToken, T defaultValue = default(T))
        {
            Guard.ArgumentIsNotNull(factory, null, nameof(factory));
            Guard.ArgumentIsNotNull(valueChangedEventHandler, null, nameof(valueChangedEventHandler));
            Guard.ArgumentIsNotNull(taskFactory, null, nameof(taskFactory));

            // Lazy uses its default thread-safe mode, so the factory runs once even if ValueSync
            // and the background task race.
            _lazy = new Lazy<T>(factory);
            // The handler reads Value rather than the event argument; once created, Value returns
            // the real value.
            ValueCreatedAndChangedEvent += (o, e) => valueChangedEventHandler(Value);
            _defaultValue = defaultValue;
            _taskFactory = taskFactory;
            _cancellationToken = cancellationToken;
        }

        /// <summary>
        /// Gets a value synchronously if it's already created or an asynchronously created value
        /// </summary>
        public T Value
        {
            get
            {
                if (_lazy.IsValueCreated)
                    return _lazy.Value;
                
                // The first read starts creation and returns the default; callers get the real
                // value later through the changed event.
                CreateValue();
                return _defaultValue;
            }

            private set
            {
                // A created value equal to the default raises no event, so subscribers cannot tell
                // it from "not yet created".
                if(!EqualityComparer<T>.Default.Equals(value, _defaultValue))
                    ValueCreatedAndChangedEvent(this, new DataEventArgs<T>(value));

                // We can raise already raised event (23EF1351-50B9-4D1A-89A5-9C8E030037F7)
                // Because we have to recreate event handler after changing lazy value
                // and don't want to keep its invocation list state

                // we use rerwite instead of -= because of thread safety:
                // j.i user can subscribe to the event while k.a. not safe -= operation will be performed
                ValueCreatedAndChangedEvent = (o, e) => { };
            }
        }

        /// <summary>
        /// Gets a lazy value synchronously
        /// </summary>
        public T ValueSync
        {
            get { return _lazy.Value; }
        }

        /// <summary>
        /// Returns true if value creating task was run
        /// </summary>
        public bool IsValueRequested
        {
            // Becomes true on the first CreateValue and never resets, so creation is started only
            // once per instance.
            get { return Interlocked.Read(ref _isValueRequested) != 0; }
        }

        /// <summary>
        /// Returns true if value is created
        /// </summary>
        public bool IsValueCreated
        {
            get { return _lazy.IsValueCreated; }
        }

        /// <summary>
        /// Value crated event
        /// </summary>
        public event DataEventHandler<T> ValueCreatedAndChangedEvent;


        /// <summary>
        /// This method triggers creation of the lazy value.
        /// If the value already exists the method does nothing.
        /// </summary>>
        public void CreateValue()
        {
            // Start lazy value or not creating task
            if (Interlocked.CompareExchange(ref _isValueRequested, 1, 0) == 0)
            {
                // Do only in ui thread to avoid cross thread problems
                Executers.InUiAsync(() =>
                                    {
                                        // The factory runs on the supplied TaskFactory's
                                        // scheduler, which may limit concurrency.
                                        var createValueTask = _taskFactory.StartNew(() => _lazy.Value, _cancellationToken);
                                        // Only a successful run sets Value back on the UI thread;
                                        // if the factory throws or is cancelled, no event fires
                                        // and Value keeps returning the default.
                                        createValueTask.ContinueWith(t => Executers.InUiAsync<T>(() => Value = t.Result), 
                                                                     cancellationToken: _cancellationToken,
                                                                     continuationOptions: TaskContinuationOptions.OnlyOnRanToCompletion,
                                                                     scheduler: TaskScheduler.Default);
                                    }, DispatcherPriority.Loaded);
            }
        }
    }
}
