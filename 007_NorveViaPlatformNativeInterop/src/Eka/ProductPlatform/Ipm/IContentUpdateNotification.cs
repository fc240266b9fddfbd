/*
 * Sink for content updates: it receives the uint content type id with the new IContentArray, and
 * answers with a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0xC1739491 )]
    public interface IContentUpdateNotification : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnContentUpdated ( uint contentTypeId, IContentArray contentArray );
    }
}
