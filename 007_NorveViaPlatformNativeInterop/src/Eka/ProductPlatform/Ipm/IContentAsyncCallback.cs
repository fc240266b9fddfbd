/*
 * Receives the outcome of IIpmService's async content requests. It gets either the ready
 * IContentArray or a ContentUpdateStatus explaining why no content is available. It does not
 * extend IDisposable.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x07AE9693 )]
    public interface IContentAsyncCallback : IUnknownInterface
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnContentReady ( IContentArray contentArray );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnContentIsNotAvailable ( ContentUpdateStatus status );
    }
}
