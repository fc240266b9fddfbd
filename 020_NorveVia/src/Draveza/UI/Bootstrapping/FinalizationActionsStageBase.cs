/*
 * Fixes the order of finalization: queued steps run first, then the RunAfterSteps hook, which does
 * nothing unless a subclass overrides it.
 */
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public class FinalizationActionsStageBase : BaseExtendableInitializationStage
    {
        protected sealed override void Run(IUnityContainer container)
        {
            RunSteps(container);
            RunAfterSteps(container);
        }

        protected virtual void RunAfterSteps(IUnityContainer container)
        {
        }
    }
}
