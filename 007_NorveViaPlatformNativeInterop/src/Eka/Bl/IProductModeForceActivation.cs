/*
 * Forces a product mode on for a duration, stops forcing it, and queries whether forcing is active
 * along with its deactivation time.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3248748041)]
    public interface IProductModeForceActivation : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool ActivateMode(ForcedProductMode mode, uint forDuration);
        [return: MarshalAs(UnmanagedType.U1)]
        bool StopForcingMode(ForcedProductMode mode);
        /// <summary>
        /// The deactivation time comes back as an out DateTime alongside the ResultCode.
        /// </summary>
        ResultCode IsModeForceActivated(ForcedProductMode mode, out System.DateTime deactivationTime);
    }
}
