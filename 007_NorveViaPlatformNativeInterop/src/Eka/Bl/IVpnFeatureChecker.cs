/*
 * Reports as a one-byte bool whether the VPN feature is allowed; the call takes no arguments.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x5d37fa54)]
    public interface IVpnFeatureChecker : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool IsVpnFeatureAllowed();
    }
}
