using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// The last startup stage: runs the warm-up steps that the modules registered on it (after the
    /// startup window is shown and the modules are loaded), in the order of their registration.
    /// </summary>
    public sealed class WarmupUiStage : BaseExtendableInitializationStage
    {
        protected override void Run(IUnityContainer container)
        {
            RunSteps(container);
        }
    }
}
