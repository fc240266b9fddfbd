/*
 * Explicit codes 0 to 2; NoError is 0, the enum's default value.
 */
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.Zalsalio.Services;

public enum ZalsalioInstallationError
{
    NoError = 0,
    DownloadFailure = 1,
    InstallerFailure = 2,
}
