using System.Collections.Generic;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Builds the startup graph from the registered stages and starts its first stages on
    /// <see cref="Run"/>; every other stage starts when the stages it follows have completed.
    /// </summary>
    public sealed class InitializationStagesConfiguration : IInitializationStagesConfiguration
    {
        private readonly IUnityContainer _container;
        private readonly List<StageConfiguration> _roots = new List<StageConfiguration>();

        public InitializationStagesConfiguration(IUnityContainer container)
        {
            _container = container;
        }

        public StageConfiguration RegisterStage<TStage>() where TStage : IInitializationStage
        {
            var stage = new StageConfiguration(_container, StageConfiguration.Create<TStage>(_container), 0);
            _roots.Add(stage);
            return stage;
        }

        public StageConfiguration RegisterWaitStage(params StageConfiguration[] stages)
        {
            var waitStage = new StageConfiguration(_container, null, stages.Length);
            foreach (var stage in stages)
                stage.AddContinuation(waitStage);
            return waitStage;
        }

        public void Run()
        {
            foreach (var root in _roots)
                root.Start();
        }
    }
}
