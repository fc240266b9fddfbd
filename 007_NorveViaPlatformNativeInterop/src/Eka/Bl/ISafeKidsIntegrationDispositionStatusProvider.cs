/*
 * Provider that reads the current SafeKids integration disposition and lets the caller record a
 * preferred product; SetPreferredProduct reports its outcome as a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x967c71d2)]
    public interface ISafeKidsIntegrationDispositionStatusProvider : IUnknownInterface, IDisposable
    {
        SafeKidsIntegrationDisposition GetSafeKidsIntegrationDisposition();
        [return: MarshalAs(UnmanagedType.U1)] bool SetPreferredProduct(SafekidsPreferredProduct preferredProduct);
    }
}
