/*
 * Explicit values: -1 for ErrorStateDueToNeedToUpdateCode and 1 to 12 for the rest, so no member
 * equals 0, an unset value's default.
 */
namespace NorveVia.Kis.UI.Zalsalio.Services;

public enum ZalsalioIntegrationStatus
{
    ErrorStateDueToNeedToUpdateCode = -1,
    OsNotSupported = 1,
    LegacyInstalled = 2,
    NotDownloaded = 3,
    StartDownloading = 4,
    Downloading = 5,
    DownloadError = 6,
    DownloadCancelled = 7,
    NotInstalled = 8,
    StartInstalling = 9,
    Installing = 10,
    Installed = 11,
    InstallError = 12,
}
