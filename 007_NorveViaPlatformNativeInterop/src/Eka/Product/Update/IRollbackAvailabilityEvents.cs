/*
 * Declares the native callback told when update rollback becomes allowed or disallowed.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update;

[Interface(Id = 1411731224)]
public interface IRollbackAvailabilityEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// The new state arrives in allowed, and the handler's result goes back; both are one-byte
    /// bools.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnRollbackAvailabilityChanged([MarshalAs(UnmanagedType.U1)] bool allowed);
}
