/*
 * Callback through which a change in VAPM readiness is reported. Both the argument and the result
 * are marshalled as one-byte booleans.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=2429622462)]
    public interface IVapmStatusEvents : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnVapmStatusChanged([MarshalAs(UnmanagedType.U1)] bool isVapmReady);
    }
}
