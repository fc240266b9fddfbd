/*
 * Implicit values from 0, so Initial is the default value.
 */
namespace NorveVia.Kis.UI.Zalsalio.Services;

public enum ZalsalioStatus
{
    Initial,
    InstallerUnavailable,
    InstalledLegacy,
    Downloading,
    Downloaded,
    Installing,
    Installed,
    Failure,
    OsNotSupported,
    DownloadingFailure,
}
