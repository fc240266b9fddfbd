/*
 * OnPortStatusChanged passes the new KdoPortStatus, but OnFeatureStatusChanged passes nothing; the
 * feature status is available from IKdoStatusTracker.GetFeatureStatus.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
	[Interface(Id = 0x8406131C)]
	public interface IKdoStatusEvents : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnFeatureStatusChanged();

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnPortStatusChanged(NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoPortStatus status);
	}
}
