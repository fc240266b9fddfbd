using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// The startup stage that builds the services of the main window.
    /// </summary>
    public interface IMainWindowServicesInitializationStage : IInitializationStage
    {
    }
}
