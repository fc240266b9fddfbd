using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
    /// <summary>
    /// Catches events of the reserved license.
    /// </summary>
    [Interface(Id = 0x61FBC3BDU)]
    public interface IReservedLicenseChangedEvents : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Reserved license changed.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnProductReservedLicenseChanged(CheckInfo licInfo, CheckInfo prevInfo);
    }
}
