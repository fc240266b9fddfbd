/*
 * Backs the close-confirmation prompt by exposing IsUninstalling unchanged and two commands that
 * report a fixed action string for the given page id through the callback.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Setup.UI.Shell.MainWindow.ViewModel
{
	public sealed class MainWindowCloseConfirmationViewModel : InteractionObject
	{
		public MainWindowCloseConfirmationViewModel(IActionCallback callback, string pageId, bool isUninstalling)
		{
			IsUninstalling = isUninstalling;

			// CancelInstallation submits "OK" and ContinueInstallation submits "Close"; the
			// callback tells the two choices apart only by these strings.
			CancelInstallation = new DelegateCommand(() => callback.SubmitAction(pageId, "OK"));
			ContinueInstallation = new DelegateCommand(() => callback.SubmitAction(pageId, "Close"));
		}

		public bool IsUninstalling { get; }
		public ICommand CancelInstallation { get; }
		public ICommand ContinueInstallation { get; }
	}
}
