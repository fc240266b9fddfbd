/*
 * Lets callers wait for a stage to finish without passing an argument, always passing false.
 */
namespace NorveVia.Kis.UI.Bootstrapping
{
    public static class InitializationStageExtensions
    {
        public static void WaitCompletion(this IInitializationStage stage)
        {
            stage.WaitCompletion(false);
        }
    }
}
