/*
 * Callback given the current license CheckInfo and an optional previous one; its one-byte boolean
 * result goes back to the native caller.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1940060651)]
    public interface ILicenseChangedAsyncEvents : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnLicenseInfoChangedAsync(CheckInfo licInfo, NorveVia.UI.Framework.Eka.Optional.Option<CheckInfo> prevInfo);
    }
}
