/*
 * Callback told which ForcedProductMode changed its forced activation, returning a one-byte
 * boolean to the native caller.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 2046714739)]
    public interface IProductModeForceActivationChangedEvent : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnForceModeActivationChanged(ForcedProductMode mode);
    }
}
