using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding IFaviconDownloader to a native object through BaseProxy.
    /// </summary>
    internal class FaviconDownloaderProxy : BaseProxy, IFaviconDownloader
    {
        internal unsafe FaviconDownloaderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
