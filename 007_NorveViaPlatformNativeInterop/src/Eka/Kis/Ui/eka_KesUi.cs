/*
 * Declares UI-facing interfaces for promoting and installing companion products. Promo interfaces
 * switch off alerts or offers, and a factory creates an integration service for each product id.
 * Downloader, installer and event interfaces report download progress and installation state.
 * Control flows from CreateIntegrationService to a service, whose GetDownloader and GetInstaller
 * return the objects that start or cancel a download and run the installer, while changes come
 * back through the Events interfaces. Zalsalio and Ksde have their own parallel services with the
 * same download-then-install shape.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui {
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System.Runtime.InteropServices;

    [Interface(Id = 1750657778)]
    public interface IZalsalioPromoChangedEvents : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool OnZalsalioPromoChanged( string sid, ZalsalioPromoStatus status );
    }

    [Interface(Id = 1261168296)]
    public interface IZalsalioPromo : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool DisableZalsalioPromoAlert();
        [return: MarshalAs(UnmanagedType.U1)] bool DisableZalsalioPromo();
        ZalsalioPromoStatus GetZalsalioPromoStatus();
        [return: MarshalAs(UnmanagedType.U1)] bool DisableZalsalioNotUsedPromos();
        [return: MarshalAs(UnmanagedType.U1)] bool DisableZalsalioPremiumPromo();
    }

    [Interface(Id = 1050426984)]
    public interface IKlProductIntegrationServiceFactory : IUnknownInterface, IDisposable {
        IKlProductIntegrationService CreateIntegrationService(NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct.Id productType);
    }

    [Interface(Id = 2233724847)]
    public interface IKlProductIntegrationService : IUnknownInterface, IDisposable {
        KlProductInstallationState GetInstallationState();
        IKlProductDownloader GetDownloader();
        IKlProductInstaller GetInstaller();
        /// <summary>
        /// Subscribe returns a KlProductInstallationStateEvents value, not the
        /// IKlProductInstallationStateEvents interface declared in this file.
        /// </summary>
        KlProductInstallationStateEvents Subscribe();

        [return: MarshalAs(UnmanagedType.U1)]
        bool EnqueueSilentInstall(ProductPromoScenario promoScenario);
    }

    [Interface(Id = 412457176)]
    public interface IKsdeInstallationService : IUnknownInterface, IDisposable {
        KsdeInstallationState GetInstallationState();
        [return: MarshalAs( UnmanagedType.U1 )] bool StartDownload();
        [return: MarshalAs( UnmanagedType.U1 )] bool CancelDownload();
        /// <summary>
        /// The download result is a raw int rather than a ResultCode, the same type that
        /// DownloadCompleted's result parameter uses.
        /// </summary>
        int GetDownloadResult();
        [return: MarshalAs( UnmanagedType.U1 )] bool StartInstaller();
    }

    [Interface(Id = 1070123176)]
    public interface IZalsalioInstallationDetectionEvents : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool InstallationStateChanged( ZalsalioInstallationState state );
    }

    [Interface(Id = 3422670422)]
    public interface IKsdeInstallationStateEvents : IUnknownInterface, IDisposable {
        [return: MarshalAs( UnmanagedType.U1 )] bool InstallationStateChanged( KsdeInstallationState state );
    }

    [Interface(Id = 3376987173)]
    public interface IZalsalioIntegrationService : IUnknownInterface, IDisposable {
        ZalsalioInstallationState GetInstallationState();
        /// <summary>
        /// StartDownload reports a ResultCode while CancelDownload reports a one-byte bool, so
        /// callers check the two in different ways.
        /// </summary>
        ResultCode StartDownload();
        [return: MarshalAs( UnmanagedType.U1 )] bool CancelDownload();
        string GetZalsalioInstallerPath();
        /// <summary>
        /// This GetInstaller takes a ZalsalioPromoScenario, whereas IKlProductIntegrationService's
        /// GetInstaller takes nothing and its EnqueueSilentInstall takes a ProductPromoScenario.
        /// </summary>
        IKlProductInstaller GetInstaller( ZalsalioPromoScenario promoScenario );
    }

    [ Interface( Id = 3535338537 ) ]
    public interface IKlProductDownloader : IUnknownInterface, IDisposable {
        ResultCode StartDownload(KlProductDownloaderMode mode);
        [return: MarshalAs( UnmanagedType.U1 )] bool CancelDownload();
        string GetInstallerPath();

        [return: MarshalAs(UnmanagedType.U1)]
        bool DeleteDownloadedInstaller();
    }

    [ Interface( Id = 2848000735 ) ]
    public interface IKlProductInstaller : IUnknownInterface, IDisposable {
        ResultCode StartInstaller();
        uint GetInstallerCapabilities();
    }

    /// <summary>
    /// Also inherits the download events, so one implementation receives progress, start,
    /// completion and invalidation as well as installation-state changes.
    /// </summary>
    [Interface(Id = 620938092)]
    public interface IKlProductInstallationStateEvents : IUnknownInterface, IKlProductDownloadEvents, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool InstallationStateChanged( KlProductInstallationState state );
    }

    [Interface(Id = 983825613)]
    public interface IKlProductDownloadEvents : IUnknownInterface, IDisposable {
        /// <summary>
        /// dl and total are 64-bit unsigned counts and eta is a 32-bit unsigned value. The fraction
        /// done is dl / total, so 250 of 1000 is 25%, and a total of 0 has to be guarded against
        /// before dividing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool ProgressChanged(ulong dl, ulong total, uint eta);
        [return: MarshalAs(UnmanagedType.U1)] bool DownloadCompleted(int result);
        [return: MarshalAs(UnmanagedType.U1)] bool DownloadInvalidated();
        [return: MarshalAs(UnmanagedType.U1)] bool DownloadStarted();
    }

    [Interface(Id = 958237545)]
    public interface IKsdeDownloadEvents : IUnknownInterface, IDisposable {
        /// <summary>
        /// Carries only progress, with no start, completion or invalidation callback, unlike
        /// IKlProductDownloadEvents.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )] bool ProgressChanged(ulong dl, ulong total, uint eta);
    }

    [Interface(Id = 1220846450)]
    public interface IDetectPasskeyPromo : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool DisableDetectPasskeyPromo();
        [return: MarshalAs(UnmanagedType.U1)] bool IsZalsalioSupportedPasskey();
    }

    [Interface(Id = 3259150560)]
    public interface IQrCodePromo : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool DisableQrCodePromos();
    }
}
