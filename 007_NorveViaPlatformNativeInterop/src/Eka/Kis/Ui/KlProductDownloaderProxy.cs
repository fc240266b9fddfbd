/*
 * Presents a native object as IKlProductDownloader through BaseProxy. Its four members, from
 * StartDownload to DeleteDownloadedInstaller, each throw the exception that
 * NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui {
    using NativeLayouts.Kis.Ui;
    using NativeLayouts;

  internal class KlProductDownloaderProxy : BaseProxy, IKlProductDownloader
  {
    internal unsafe KlProductDownloaderProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The mode argument is never read, so every KlProductDownloaderMode value ends in the same
        /// exception and no ResultCode is produced.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader.StartDownload(KlProductDownloaderMode @mode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader.CancelDownload() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Callers get no installer path string, not even null or an empty one, because the
        /// exception replaces the return value.
        /// </summary>
        string global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader.GetInstallerPath() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader.DeleteDownloadedInstaller() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
