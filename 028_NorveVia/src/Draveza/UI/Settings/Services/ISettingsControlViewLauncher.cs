/*
 * Opens settings dialogs: the reset wizard, and the export and import error dialogs, each taking a
 * ResultCode.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Settings.Services
{
	public interface ISettingsControlViewLauncher
	{
		void ShowResetSettingsWizard();
		void ShowExportSettingsErrorDialog(ResultCode errorCode);
		void ShowImportSettingsErrorDialog(ResultCode errorCode);
	}
}
