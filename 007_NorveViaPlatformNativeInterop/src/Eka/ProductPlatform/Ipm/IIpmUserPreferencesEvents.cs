/*
 * Event sink for preference changes. The second method receives the next read-expiration time as a
 * DateTime.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x63CD8899 )]
    public interface IIpmUserPreferencesEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnIpmPreferencesChanged();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnIpmContentReadExpirationChanged ( DateTime nextReadExpiration );
    }
}
