/*
 * Declares a native interface that fills a caller-supplied Presets.Exclusions, either with the
 * default preset exclusions or with those for a named mode.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;

[Interface(Id = 1713930634)]
public interface IPresetExclusionsProvider : IUnknownInterface, IDisposable
{
    /// <summary>
    /// The exclusions are written through the ref argument, apart from the one-byte bool that the
    /// method returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetPresetExclusions(ref Presets.Exclusions exclusions);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetPresetExclusionsByMode(string mode, ref Presets.Exclusions exclusions);
}
