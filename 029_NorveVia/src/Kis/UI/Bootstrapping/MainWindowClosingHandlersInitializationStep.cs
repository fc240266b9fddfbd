/*
 * Hands the application's main window to PasswordProtectedAreasController during startup. The work
 * runs synchronously through Executers.InUiSync because WPF allows Application.Current.MainWindow
 * to be read only on the thread that owns the Application.
 */
using System.Windows;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Logging;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class MainWindowClosingHandlersInitializationStep : BaseInitializationStep
{
	protected override void Execute(IUnityContainer container)
	{
		Executers.InUiSync(
			() =>
			{
				var mainWindow = Application.Current.MainWindow;
				var dialogService = container.Resolve<PasswordProtectedAreasController>();
				dialogService.RegisterMainWindow(mainWindow);
			});
	}
}
