namespace NorveVia.Kis.UI.Zalsalio.Services
{
  /// <summary>
  /// This is a normalized view of the status. Failure and DownloadingFailure are separate end
  /// states.
  /// </summary>
  public enum ZalsalioStatusNormalized
  {
    Initial,
    InstallerUnavailable,
    InstalledLegacy,
    InstalledNotSupportedPasskey,
    Downloading,
    Downloaded,
    Installing,
    Installed,
    Failure,
    OsNotSupported,
    DownloadingFailure,
    // Installed, with passkey support (ZalsalioIntegrationBaseViewModel); no value given: the next free value.
    InstalledWithPasskey
  }
}
