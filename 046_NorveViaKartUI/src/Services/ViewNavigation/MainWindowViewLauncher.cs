/*
 * Concrete main-window launcher adding no behaviour beyond MainWindowViewLauncherBase.
 */
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kart.UI.Services.ViewNavigation;

public sealed class MainWindowViewLauncher: MainWindowViewLauncherBase
{
    /// <summary>
    /// Passes the container straight to the base constructor.
    /// </summary>
    public MainWindowViewLauncher(IUnityContainer container): base(container)
    {
    }
}
