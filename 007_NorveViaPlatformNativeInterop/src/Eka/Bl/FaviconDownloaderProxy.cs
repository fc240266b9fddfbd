/*
 * Adapts a native favicon downloader to IFaviconDownloader through BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class FaviconDownloaderProxy : BaseProxy, IFaviconDownloader
    {
        internal unsafe FaviconDownloaderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// No ICancellable is returned, so there is nothing to cancel, and the listener is never
        /// notified. The exception thrown at call time is the only outcome for any domainName or
        /// flags.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloader.DownloadFaviconForDomain(string @domainName, global::NorveVia.Platform.NativeInterop.Eka.Bl.FaviconDownloadFlags @flags, global::NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener @listener) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
