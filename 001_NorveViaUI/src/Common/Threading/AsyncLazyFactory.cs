using System;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.UI.Common.Threading
{
    /// <summary>
    /// AsyncLazy factory
    /// </summary>
    public sealed class AsyncLazyFactory
    {
        /// <summary>
        /// Task factory to create a lazy value
        /// </summary>
        private readonly TaskFactory _taskFactory;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="taskFactory">Task factory to create a lazy value</param>
        public AsyncLazyFactory(TaskFactory taskFactory)
        {
            // All lazies from this factory share one TaskFactory, so its scheduler bounds their
            // creation work together.
            Guard.ArgumentIsNotNull(taskFactory, null, nameof(taskFactory));
            _taskFactory = taskFactory;
        }

        /// <summary>
        /// Creates an AsyncLazy with a defined factory
        /// </summary>
        /// <typeparam name="T">Lazy value type</typeparam>
        /// <param name="factory">A factory to create a lazy value</param>
        /// <param name="asyncGetValueComplete">Create value complete handler</param>
		/// <param name="defaultValue">Default value</param>
        /// <returns>Async lazy instance</returns>
        public AsyncLazy<T> Create<T>(Func<T> factory, Action<T> asyncGetValueComplete, T defaultValue = default(T))
        {
            Guard.ArgumentIsNotNull(factory, null, nameof(factory));
            Guard.ArgumentIsNotNull(asyncGetValueComplete, null, nameof(asyncGetValueComplete));

            return new AsyncLazy<T>(factory, asyncGetValueComplete, _taskFactory, defaultValue);
        }

        /// <summary>
        /// Creates an AsyncLazy with a defined factory
        /// </summary>
        /// <typeparam name="T">Lazy value type</typeparam>
        /// <param name="factory">A factory to create a lazy value</param>
        /// <param name="asyncGetValueComplete">Create value complete handler</param>
		/// <param name="defaultValue">Default value</param>
        /// <returns>Async lazy instance</returns>
        public AsyncLazy<T> Create<T>(Func<T> factory, Action asyncGetValueComplete, T defaultValue = default(T))
        {
            // Adapts a parameterless callback by discarding the created value.
            return Create(factory, _ => asyncGetValueComplete(), defaultValue);
        }

        /// <summary>
        /// Creates an AsyncLazy with a defined factory
        /// </summary>
        /// <typeparam name="T">Lazy value type</typeparam>
        /// <param name="factory">A factory to create a lazy value</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Async lazy instance</returns>
        public AsyncLazy<T> Create<T>(Func<T> factory, T defaultValue = default(T))
        {
            // With no callback, creation still runs but nobody is notified; readers must poll
            // Value or IsValueCreated.
            return Create(factory, x => { }, defaultValue);
        }
    }
}
