// Enums of the Kis UI interop that the interfaces in eka_KesUi.cs and their callers (parts 013, 029)
// use and no file declares. Members are the ones the callers name; the native values are unknown, so
// they are numbered in the order the callers name them (a member named Default or None first, as the
// zero value). KsdeInstallationState follows the order of the installation states that the VPN
// integration view switches over (NotInstalled .. InstallerError, with the two states only the KSDE
// callers name, NotInstalledCpmOk and Setup, beside their neighbours).
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public enum KsdeInstallationState
    {
        NotInstalled,
        NotInstalledCpmOk,
        Downloading,
        DownloadCompleted,
        DownloadCanceled,
        DownloadError,
        Setup,
        Installing,
        Installed,
        InstallerError
    }

    public enum ZalsalioInstallationState
    {
        OldKavVersionIsInstalled,
        LegacyZalsalioIsInstalled,
        LegacyZalsalioIsInstalledV2,
        OldKavVersionIsInstalledV2,
        ZalsalioIsInstallingOrDownloading,
        ZalsalioIsNotDownloaded,
        ZalsalioIsNotInstalled,
        NotInstalledZalsalioOk
    }

    public enum ZalsalioPromoStatus
    {
        None,
        Install,
        Start,
        Ignored,
        NotVisible
    }

    public enum ZalsalioPromoScenario
    {
        Default,
        ZalsalioNotDetected,
        Integration
    }

    /// <summary>
    /// No caller names a member: only passed on to IKlProductIntegrationService.EnqueueSilentInstall.
    /// </summary>
    public enum ProductPromoScenario
    {
    }

    /// <summary>
    /// No caller names a member: only passed on to IKlProductDownloader.StartDownload.
    /// </summary>
    public enum KlProductDownloaderMode
    {
    }
}
