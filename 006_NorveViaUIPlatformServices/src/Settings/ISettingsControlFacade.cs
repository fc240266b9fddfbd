/*
 * Exports, imports or resets all settings and returns a ResultCode; export and import take an
 * optional password that defaults to null.
 */
using System.Security;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface ISettingsControlFacade
{
    ResultCode ExportSettingsToFile(string filePath, SecureString password = null);
    ResultCode ImportSettingsFromFile(string filePath, SecureString password = null);
    ResultCode ResetAllSettings();
}

} // NorveVia.UI.Platform.Services.Settings
