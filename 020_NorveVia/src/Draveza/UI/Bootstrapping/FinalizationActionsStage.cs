/*
 * Ends finalization by resolving the process event publisher and announcing that deciders are
 * initialized, after the base class has run every queued step.
 */
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class FinalizationActionsStage : FinalizationActionsStageBase
    {
        protected override void RunAfterSteps(IUnityContainer container)
        {
            container.Resolve<IProcessEventPublisher>().PublishDecidersInitialized();
        }
    }
}
