namespace NorveVia.Platform.UI.Shell.Bootstrapping.MainWindowServiceInitializationStage;

using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.IoC;

/// <summary>
///     От этого класса наследуются все проекты, в которых есть этап инициализации главного окна.
/// </summary>
public abstract class MainWindowServicesInitializationStageBase : BaseInitializationStage, IMainWindowServicesInitializationStage
{
    protected override void Run(IUnityContainer container)
    {
        // The result is discarded. Resolving it here only makes the container build the features
        // provider at this stage.
        _ = container.Resolve<IProductFeaturesProvider>();
    }
}
