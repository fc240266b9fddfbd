/*
 * Callback interface raised when a transform is needed; its bool result crosses the native
 * boundary as one byte through U1.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing
{
	[Interface(Id = 2777995024u)]
	public interface IKfaLicenseTransformEvents : IUnknownInterface, IDisposable
	{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool OnTransformNeeded();
	}
}
