/*
 * Declares callbacks an implementer receives when it is loaded and unloaded.
 */
namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

public interface ILoadingAware
{
    void OnLoaded();
    void OnUnloaded();
}
