/*
 * Interop interface whose single Cancel method returns a bool marshalled as one byte (U1).
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    [Details.Interface(Id = 0xBB80B917)]
    public interface ICancellable : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Cancel();
    }
}
