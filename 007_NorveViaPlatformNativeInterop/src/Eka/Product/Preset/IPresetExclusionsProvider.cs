/*
 * Exposes preset exclusions, either all of them or only those for a named mode, by filling an
 * Exclusions value supplied by the caller.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
    /// <summary>
    /// Provider of exclusions.
    /// </summary>
    [Interface(Id = 0x45822C56U)]
    public interface IPresetExclusionsProvider : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool GetPresetExclusions(ref Exclusions exclusions);
        /// <summary>
        /// Exclusions is passed by ref, so the callee writes its result into the caller's variable,
        /// and the bool result reports the outcome.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool GetPresetExclusionsByMode(string mode, ref Exclusions exclusions);
    }
}
