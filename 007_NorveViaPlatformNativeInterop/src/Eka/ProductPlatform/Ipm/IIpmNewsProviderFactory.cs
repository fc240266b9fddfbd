/*
 * Returns an IIpmNewsProvider for the user named by a SID string, marshaled as an interface
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x4D2952FF )]
    public interface IIpmNewsProviderFactory : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.Interface )]
        IIpmNewsProvider GetIpmNewsProvider ( string userSid );
    }
}
