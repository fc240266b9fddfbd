/*
 * Declares a test facade that reads the tray icon state, the bases release date and the Ksn
 * status. Each method hands its value back through a ref argument and reports the call's outcome
 * as a one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade {
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.Product;
    using System.Runtime.InteropServices;
    using System;

    [Interface(Id = 3487490025)]
    public interface IKesTestFacade : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool GetTrayIconState(ref Icon icon);
        [return: MarshalAs(UnmanagedType.U1)] bool GetBasesRelease(ref DateTime basesRelease);
        [return: MarshalAs(UnmanagedType.U1)] bool GetKsnStatus(ref bool isOn);
    }
}
