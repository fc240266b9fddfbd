namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Contains methods for components stage registration.
    /// </summary>
    public interface IInitializationStagesConfiguration
    {
        /// <summary>
        /// Registers the stage.
        /// </summary>
        /// <typeparam name="TStage">The type of the stage.</typeparam>
        StageConfiguration RegisterStage<TStage>() where TStage : IInitializationStage;

        /// <summary>
        /// Registers the wait stage.
        /// </summary>
        /// <param name="stages">The stages.</param>
        StageConfiguration RegisterWaitStage(params StageConfiguration[] stages);

        /// <summary>
        /// Runs initialization of stages.
        /// </summary>
        void Run();
    }
}
