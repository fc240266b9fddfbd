using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// One node of the startup graph: a stage (or, for a wait stage, none) that starts once all the
    /// nodes it follows have completed, and the nodes that continue from it.
    /// </summary>
    public sealed class StageConfiguration
    {
        private readonly IUnityContainer _container;
        private readonly IInitializationStage _stage;
        private readonly List<StageConfiguration> _continuations = new List<StageConfiguration>();
        private int _pendingPredecessors;

        internal StageConfiguration(IUnityContainer container, IInitializationStage stage, int predecessorsCount)
        {
            _container = container;
            _stage = stage;
            _pendingPredecessors = predecessorsCount;
        }

        /// <summary>
        /// Registers a stage that starts once this one has completed.
        /// </summary>
        public StageConfiguration ContinueWith<TStage>() where TStage : IInitializationStage
        {
            var next = new StageConfiguration(_container, Create<TStage>(_container), 1);
            AddContinuation(next);
            return next;
        }

        /// <summary>
        /// Builds the stage now and registers it under <typeparamref name="TStage"/>, so that every later
        /// resolve of that type, whatever its lifetime, returns the stage that the graph runs.
        /// </summary>
        internal static IInitializationStage Create<TStage>(IUnityContainer container) where TStage : IInitializationStage
        {
            var stage = container.Resolve<TStage>();
            container.RegisterInstance(stage);
            return stage;
        }

        internal void AddContinuation(StageConfiguration next)
        {
            lock (_continuations)
                _continuations.Add(next);
        }

        internal void Start()
        {
            if (_stage == null)
            {
                OnCompleted();
                return;
            }

            Task.Run(() =>
            {
                _stage.Run(_container);
                _stage.ContinueWith(OnCompleted);
            });
        }

        private void OnPredecessorCompleted()
        {
            if (Interlocked.Decrement(ref _pendingPredecessors) == 0)
                Start();
        }

        private void OnCompleted()
        {
            StageConfiguration[] continuations;
            lock (_continuations)
                continuations = _continuations.ToArray();

            foreach (var continuation in continuations)
                continuation.OnPredecessorCompleted();
        }
    }
}
