using System;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Wizards.ResetSettings.View;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Settings.Services
{
	/// <summary>
	/// Opens the reset settings wizard, and the export and import error dialog with the failed
	/// operation's result code.
	/// </summary>
	public sealed class SettingsControlViewLauncher : ISettingsControlViewLauncher
	{
		private readonly Lazy<WindowLauncher> _windowLauncher;

		public SettingsControlViewLauncher(IUnityContainer container)
		{
			Guard.ArgumentIsNotNull(container, nameof(container));
			_windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
		}

		public void ShowResetSettingsWizard() => _windowLauncher.Value.ShowWindow<ResetSettingsWizard>();

		public void ShowExportSettingsErrorDialog(ResultCode errorCode) => ShowErrorDialog(errorCode);

		public void ShowImportSettingsErrorDialog(ResultCode errorCode) => ShowErrorDialog(errorCode);

		private void ShowErrorDialog(ResultCode errorCode) =>
			_windowLauncher.Value.ShowDialog<ExportOrImportErrorDialog, ExportOrImportErrorDialogViewModel>(() => new ExportOrImportErrorDialogViewModel(errorCode));
	}
}
