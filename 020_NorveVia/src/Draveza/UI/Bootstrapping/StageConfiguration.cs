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
        private readonly Func<IInitializationStage> _stageFactory;
        private readonly List<StageConfiguration> _continuations = new List<StageConfiguration>();
        private int _pendingPredecessors;

        internal StageConfiguration(IUnityContainer container, Func<IInitializationStage> stageFactory, int predecessorsCount)
        {
            _container = container;
            _stageFactory = stageFactory;
            _pendingPredecessors = predecessorsCount;
        }

        /// <summary>
        /// Registers a stage that starts once this one has completed.
        /// </summary>
        public StageConfiguration ContinueWith<TStage>() where TStage : IInitializationStage
        {
            var next = new StageConfiguration(_container, () => _container.Resolve<TStage>(), 1);
            AddContinuation(next);
            return next;
        }

        internal void AddContinuation(StageConfiguration next)
        {
            lock (_continuations)
                _continuations.Add(next);
        }

        internal void Start()
        {
            if (_stageFactory == null)
            {
                OnCompleted();
                return;
            }

            Task.Run(() =>
            {
                var stage = _stageFactory();
                stage.Run(_container);
                stage.ContinueWith(OnCompleted);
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
