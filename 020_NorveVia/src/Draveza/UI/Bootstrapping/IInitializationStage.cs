using System;

using NorveVia.UI.Framework.IoC;


namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Contains methods for starting Initialization and control of completion.
    /// </summary>
    public interface IInitializationStage
    {
        /// <summary>
        /// Gets a value indicating whether this instance is completed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is completed; otherwise, <c>false</c>.
        /// </value>
        bool IsCompleted { get; }

        /// <summary>
        /// Subscribes to stage completion.
        /// </summary>
        /// <param name="action">The action.</param>
        void ContinueWith(Action action);

        /// <summary>
        /// Synchronously waits for this task stage to complete.
        /// </summary>
        /// <param name="withContinuations">if set to <c>true</c> then also waits for the completion of continuations.</param>
        void WaitCompletion(bool withContinuations);

        /// <summary>
        /// Runs initialization of a particular stage.
        /// </summary>
        /// <param name="container">The container.</param>
        void Run(IUnityContainer container);
    }
}
