using NorveVia.Platform.UI.Shell.Bootstrapping.MainWindowServiceInitializationStage;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kes.UI.Bootstrapping.MainWindowServiceInitializationStage
{
    /// <summary>
    /// Main window services stage of KES: the shared stage with nothing added yet (the KES menu's
    /// dashboard item is registered with the menu panel once that controller and item exist).
    /// </summary>
    public sealed class KesMainWindowServicesInitializationStage : MainWindowServicesInitializationStageBase
    {
        protected override void Run(IUnityContainer container)
        {
            base.Run(container);
        }
    }
}
