/*
 * Shows Application.Current.MainWindow through Executers.InUiSync; the guard requires a main
 * window to exist already, so this step follows shell creation.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.IoC;
using Prism;
using System.Windows;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class ShowMainWndowBootstrapper : IBootstrapper
    {
        public void Run()
        {
            Guard.IsNotNull(Application.Current.MainWindow, "Application.Current.MainWindow must be not null.");
            Executers.InUiSync(Application.Current.MainWindow.Show);
        }
    }
}
