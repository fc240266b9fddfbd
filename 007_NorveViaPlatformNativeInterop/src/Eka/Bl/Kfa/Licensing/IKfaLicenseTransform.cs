/*
 * Queries and clears a pending free-license transform; both calls return a bool marshalled as a
 * single byte (U1), not a four-byte BOOL.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing
{
	[Interface(Id = 2660089103u)]
	public interface IKfaLicenseTransform : IUnknownInterface, IDisposable
	{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsFreeTransformNeeded();
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool ClearFreeTransformNeeded();
	}
}
