/*
 * Callback delivering a ProductStateDifference on a product state change; its one-byte boolean
 * result returns to the native caller.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 4288908996)]
    public interface IProductStateChangedEvents : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnProductStateChanged(ProductStateDifference stateDiff);
    }
}
