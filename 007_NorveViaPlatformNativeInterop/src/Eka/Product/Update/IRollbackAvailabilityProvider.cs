/*
 * Declares a native query for whether update rollback is currently allowed.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update;

[Interface(Id = 153473982)]
public interface IRollbackAvailabilityProvider : IUnknownInterface, IDisposable
{
    /// <summary>
    /// The answer is written to allowed, separately from the one-byte bool the method returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsRollbackAllowed(ref bool allowed);
}
