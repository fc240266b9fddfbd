/*
 * Event sink that receives the new TroubleshooterState each time the state changes.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    [Interface ( Id = 0x2F753397 )]
    public interface ISupportInfoCollectorEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnStateChanged ( TroubleshooterState newState );
    }
}
